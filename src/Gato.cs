/*
 * Pickup that bobs up and down, reversing every half second; when the player touches it, it plays
 * its animation and sound and disappears half a second later.
 */
using UnityEngine;

public class Gato : MonoBehaviour {

	public float speed;
	public bool direction = false;

	private Animator animator;
	private float interval = 0;

	void Start () {
		animator = gameObject.transform.GetComponent<Animator> ();
	}

	void Update () {

		if (direction) {
			transform.Translate(Vector2.up * speed * Time.deltaTime);
		} else {
			transform.Translate(Vector2.up * -speed * Time.deltaTime);	
		}

		FlyDirection();
	}

	void FlyDirection() {

		interval += Time.deltaTime;

		// The direction flips every 0.5 s, so with speed 2 each swing covers about 1 unit.
		if (interval >= 0.5f) {

			if (direction == true) {
				direction = false;
			} else {
				direction = true;
			}

			interval = 0;
		}
		
	}

	void OnTriggerEnter2D (Collider2D colisor) {
		
		if (colisor.gameObject.tag == "Player") {
			
			animator.SetBool ("GatoTaked",true);
			gameObject.audio.Play ();
			Destroy (gameObject, 0.5f);
		}
	}
}
