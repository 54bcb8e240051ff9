/*
 * Spins a pickup each frame. When an object tagged Player touches it, it sets balaTaked, plays its
 * audio and destroys itself after 0.5 s. OnPauseGame with 1 stops the spin.
 */
using UnityEngine;

public class BalaNoite : MonoBehaviour {

	public float speed;
	private int colorBala;

	private Animator animator;

	private bool inPause;
	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (!inPause) {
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

	/// <summary>
	/// Any value other than 1 resumes the spin.
	/// </summary>
	void OnPauseGame(int p){

		if (p == 1) {
			inPause = true;
		} else {
			inPause = false;
		}
	}
	
}
