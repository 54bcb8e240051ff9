using UnityEngine;

public class TijoloExplosion : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Destroy(gameObject, 0.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
