/*
 * Swings the object by rotating it about z, driven by three phases: a one-second wait, a single
 * transition frame, then a phase that reverses every two seconds. While OnPauseGame has set
 * inPause, both timing and rotation stop.
 */
using UnityEngine;

public class Balanco : MonoBehaviour {
	
	public float speed;

	public bool direction;

	private float intervalCount;

	public float time;

	private bool first;
	private bool second;

	private bool inPause;

	// Use this for initialization
	void Start () {
		first = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (!inPause) {
			if (first) {

				intervalCount += Time.deltaTime;

				if (intervalCount >= 1) {
					speed = -.5f;
					direction = true;
					intervalCount = 0;
					first = false;
				}
			} else if (second) {

				intervalCount += Time.deltaTime;


				// From here speed alternates between 0.5 and -0.5 every two seconds, and direction
				// tracks it.
				if (intervalCount >= 2) {
					if (direction == false) {
						speed = .5f;
						direction = true;
					} else {
						speed = -.5f;
						direction = false;
					}

					intervalCount = 0;
				}
			} else {
				intervalCount += Time.deltaTime;

				// Runs on the frame after the first phase. intervalCount was reset to 0, so this
				// passes at once: direction true becomes false while speed stays -0.5, and second
				// is set.
				if (intervalCount >= 0) {
					if (direction) {
						speed = -.5f;
						direction = false;
					} else {
						speed = .5f;
						direction = true;
					}
					intervalCount = 0;
					second = true;
				}
			}

			if (inPause) {
				transform.Rotate (Vector3.forward * 0);
			} else {
				//speed em graus por quadro a 60 quadros/s, escalado pelo tempo como a troca de sentido
				transform.Rotate (Vector3.back * speed * 60 * Time.deltaTime);
			}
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
