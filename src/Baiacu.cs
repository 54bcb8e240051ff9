/*
 * Moves the object up and down while turning it toward the player. Each frame Update sets a Y
 * rotation of 0 or 180 from the player's side, translates vertically at speed, and calls
 * FlyDirection to run the reversal timer.
 */
using UnityEngine;

public class Baiacu : MonoBehaviour {

	public float speed;

	public bool direction;

	private Animator animator;

	private float interval;

	public GameObject player;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		float horizontal = player.transform.position.x - transform.position.x;

		if(horizontal > 0){
			transform.eulerAngles = new Vector2(0,0);
		}
		else {
			transform.eulerAngles = new Vector2(0, 180);
		}

		if (direction) {
			transform.Translate (Vector2.up * speed * Time.deltaTime);
		} else {
			transform.Translate (Vector2.up * -speed * Time.deltaTime);
		}
		FlyDirection ();
	}
	void FlyDirection(){
		
		interval += Time.deltaTime;
		// After 4 seconds of frame time build up, the vertical sense flips and the timer restarts
		// at 0, which drops any overshoot.
		if (interval >= 4) {
			if (direction) {
				direction = false;
			} else {
				direction = true;
			}
			interval = 0;
		}
	}
	
}
