/*
 * Menu lettering that bobs up and down, reversing every 0.3 s; with speed 1, each swing is 0.3
 * units.
 */
using UnityEngine;

public class LetrasMenu : MonoBehaviour {

	public float speed;
	public bool direction = false;
	
	private float interval = 0;

	void Start () {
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
		
		if (interval >= 0.3f) {
			
			if (direction == true) {
				direction = false;
			} else {
				direction = true;
			}
			
			interval = 0;
		}
		
	}
}
