using UnityEngine;

public class Tijolo : MonoBehaviour {

	public GameObject tijolo;					//tijolozinho

	private Vector2 tijoloPosition;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D( Collider2D colisor) {
		if(colisor.gameObject.tag == "Pancada"){
			collider2D.isTrigger = true;
			Destroy(gameObject);
			tijoloPosition = new Vector2(transform.position.x, transform.position.y);
			Instantiate(tijolo, tijoloPosition, transform.rotation);
		}
	}
}
