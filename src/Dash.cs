using UnityEngine;

public class Dash : MonoBehaviour {
	Transform player;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player").transform;
		Destroy (gameObject, 0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector2 (player.transform.position.x,player.transform.position.y);
	}
}
