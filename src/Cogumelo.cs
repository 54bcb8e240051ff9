using UnityEngine;

public class Cogumelo : MonoBehaviour {
	public float jumpPower;
	void OnCollisionEnter2D(Collision2D colisor){
		if(colisor.gameObject.rigidbody2D != null){
			colisor.gameObject.rigidbody2D.AddForce(transform.up*jumpPower);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
