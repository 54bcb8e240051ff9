/*
 * Once an object named Player touches the platform (checked by name, not tag), it waits timeToFall
 * seconds, then sinks at speed and schedules its own destruction.
 */
using UnityEngine;

public class FallPlatformer : MonoBehaviour {
	public float timeToFall;
	public float speed;
	private float time;
	private bool stepped;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(stepped){
			time += Time.deltaTime;
			if(time >= timeToFall){
				transform.Translate(Vector2.up * -speed *Time.deltaTime);

				Destroy (gameObject, 1f);
			}
		}
	}
	void OnCollisionEnter2D(Collision2D colisor){
		if (colisor.gameObject.name == "Player") {
			stepped = true;
		}
	}
}
