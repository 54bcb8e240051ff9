/*
 * Moving platform that travels back and forth along one axis, flipping direction every
 * positionDuration seconds. While the player or Rato touches it, it carries them by making them
 * its children.
 */
using UnityEngine;

public class GenericMotion : MonoBehaviour {
	public float speed;
	public float positionDuration;
	private float time;
	public bool position;
	public bool vertical;
	void Start () {
	
	} 

	void Update () {

		time += Time.deltaTime;
	
		// Half a cycle covers speed * positionDuration units; with speed 2 and duration 3, it
		// moves 6 units before reversing.
		if (time >= positionDuration) {
			time = 0;
		
			if (position == true) {
				position = false;
			} else {
				position = true;
			}
		}

		if (vertical == true) {

			if(position == true){
				transform.Translate(Vector2.up * speed * Time.deltaTime);
			}
			else
			{
				transform.Translate(-Vector2.up * speed * Time.deltaTime);
			}

		} else {

			if(position == true){
				transform.Translate(Vector2.right * speed * Time.deltaTime);
			}
			else
			{
				transform.Translate(-Vector2.right * speed * Time.deltaTime);
			}
		}
	}

	void OnCollisionStay2D (Collision2D colisor) {

		if(colisor.gameObject.name == "Player")
		{
			// Parenting makes the rider follow the platform's Translate calls; the exit handler
			// clears the parent again.
			colisor.gameObject.transform.parent = transform;
		}

		if(colisor.gameObject.name == "Rato")
		{
			colisor.gameObject.transform.parent = transform;
		}

	}

	void OnCollisionExit2D (Collision2D colisor) {

		if(colisor.gameObject.name == "Player")
		{
			colisor.gameObject.transform.parent = null;
		}
		
		if(colisor.gameObject.name == "Rato")
		{
			colisor.gameObject.transform.parent = null;
		}
	}
}
