/*
 * A pickup that spins in place and takes one of four random tints at start. When an object tagged
 * Player touches it, it sets balaTaked, plays its audio and destroys itself half a second later.
 * OnPauseGame stops the spin.
 */
using UnityEngine;

public class Bala : MonoBehaviour {

	public float speed;
	private int colorBala;

	private bool inPause;

	private Animator animator;


	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator> ();

		// The integer overload of Range excludes its upper bound, so this yields 1 to 4, and 4
		// falls to the final else with its Color32.
		colorBala = Random.Range (1, 5);

		if (colorBala == 1) {
			GetComponent<SpriteRenderer> ().color = Color.yellow;
		} else if (colorBala == 2) {
			GetComponent<SpriteRenderer> ().color = Color.green;
		} else if (colorBala == 3) {
			GetComponent<SpriteRenderer> ().color = Color.red;
		} else {
			GetComponent<SpriteRenderer> ().color = new Color32(242,148,0,255);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if (!inPause) {
			// speed is applied per frame, not scaled by Time.deltaTime, so the turn rate follows
			// the frame rate.
			transform.Rotate (Vector3.forward * speed);
		} else {
			transform.Rotate (Vector3.forward * 0);
		}
	}

	void OnTriggerEnter2D(Collider2D colisor){

		if (colisor.gameObject.tag == "Player") {
			animator.SetBool ("balaTaked", true);
			gameObject.audio.Play ();
			Destroy (gameObject,.5f);
		}
	}
	void OnPauseGame(int p){

		if (p == 1) {
			inPause = true;
		} else {
			inPause = false;
		}
	}
}
