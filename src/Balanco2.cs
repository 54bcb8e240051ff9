/*
 * Moves the object diagonally, and its vertical and horizontal senses flip on two independent
 * timers. Each frame Update translates by speedUpDown vertically and by speed horizontally.
 * FlyDirection then advances both timers and toggles direction (up/down) and direction2
 * (right/left) when each timer reaches its inspector interval.
 */
using UnityEngine;

public class Balanco2 : MonoBehaviour {
	
	public float speed;
	public float speedUpDown;

	public bool direction;
	public bool direction2;


	private Animator animator;
	private bool flying;
	private float interval;

	private float interval2;

	public float intervalDireitaEsquerda;
	public float intervalSobeDesce;

	// Use this for initialization
	void Start () {
		animator = gameObject.transform.GetComponent<Animator> ();

	}
	
	// Update is called once per frame
	void Update () {

			if (direction) {
				transform.Translate (Vector2.up * speedUpDown * Time.deltaTime);
				if (direction2 == true) {
					// Translate uses local axes, so a rotated object moves along its own right and
					// up.
					transform.Translate (Vector2.right * speed * Time.deltaTime);
				} else {
					transform.Translate (Vector2.right * -speed * Time.deltaTime);
				}
			} else {
				transform.Translate (Vector2.up * -speedUpDown * Time.deltaTime);
				if (direction2 == true) {
					transform.Translate (Vector2.right * speed * Time.deltaTime);
				} else {
					transform.Translate (Vector2.right * -speed * Time.deltaTime);
				}
			}
			FlyDirection ();
	}


	void FlyDirection(){

		interval += Time.deltaTime;
		interval2 += Time.deltaTime;

		if (interval >= intervalSobeDesce) {
			if (direction) {
				direction = false;
			} else {
				direction = true;
			}
			// Resetting to 0 drops the overshoot, so each leg runs up to one frame longer than
			// intervalSobeDesce.
			interval = 0;
		}

		if (interval2 >= intervalDireitaEsquerda) {
			if (direction2) {
				direction2 = false;
			} else {
				direction2 = true;
			}
			interval2 = 0;
		}
	}
	
}
