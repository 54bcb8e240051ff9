using UnityEngine;

public class DreamChoose : MonoBehaviour {
	public GameObject cadeado;
	public string firstLevel;
	private int saved;

	// Use this for initialization
	void Start () {
		saved = PlayerPrefs.GetInt (firstLevel);
		if(saved != 0){
			cadeado.GetComponent<SpriteRenderer>().color = new Color32 (0, 0, 0, 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
