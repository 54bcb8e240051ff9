/*
 * Health pickup that bobs up and down, reversing each second. When the player touches it, it stops
 * bobbing, plays its animation and sound, and is destroyed after half a second.
 */
using UnityEngine;

public class Health : MonoBehaviour {

	public float speed;
	public bool direction = false;

	private bool taked;
	private Animator animator;
	private float interval = 0;

	void Start () {
		animator = GetComponent<Animator> ();
		taked = false;
	}

	void Update () {

		// Once taked is set the pickup holds still, but Motion keeps toggling direction.
		if (taked == false) {
						if (direction) {
								transform.Translate (Vector2.up * speed * Time.deltaTime);
						} else {
								transform.Translate (Vector2.up * -speed * Time.deltaTime);	
						}
				}

		Motion ();

	}

	void Motion() {
		
		interval += Time.deltaTime;
		
		if (interval >= 1f) {
			
			if (direction == true) {
				direction = false;
			} else {
				direction = true;
			}
			interval = 0;
		}
		
	}
	
	void OnTriggerEnter2D (Collider2D colisor) {
		
		if (colisor.gameObject.name == "Player") {

			taked = true;

			Motion();

			animator.SetBool ("healthTaked",true);
			gameObject.audio.Play ();
			Destroy (gameObject, 0.5f);
		}
	}

	void OnTriggerExit2D (Collider2D colisor) {
		
	}
}
