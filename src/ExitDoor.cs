/*
 * Bobs the object up and down at speed and reverses every second. The Player trigger branch is
 * empty.
 */
using UnityEngine;

public class ExitDoor : MonoBehaviour {
	public float speed;
	public bool direction;
	private Animator animator;
	private float interval;
	public GameObject player;
	
	
	// Use this for initialization
	void Start () {
		animator = gameObject.transform.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(direction){
			transform.Translate(Vector2.up * speed *Time.deltaTime);
		}else{
			transform.Translate(Vector2.up * -speed *Time.deltaTime);
		}
		FlyDirection();
		
	}
	
	void FlyDirection(){
		interval += Time.deltaTime;
		// Resetting interval to 0 drops the overshoot past 1, so each leg lasts at least one
		// second.
		if (interval >= 1) {
			if (direction) {
				direction = false;
			} else {
				direction = true;
			}
			interval = 0;
		}
		
	}
	void OnTriggerEnter2D(Collider2D colisor){
		if(colisor.gameObject.tag == "Player"){
		}
	}
}
