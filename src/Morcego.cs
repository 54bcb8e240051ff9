/*
 * Flying enemy that moves horizontally and flips its facing every five seconds. It dies when an
 * Ovo or Pancada trigger hits it or when the player lands on it from above.
 */
using UnityEngine;

public class Morcego : MonoBehaviour {
	
	public float speed;
	public bool direction = false;


	
	private Animator animator;
	private float interval = 0;


	
	void Start() {
		animator = gameObject.transform.GetComponent<Animator>();
	}
	
	void Update () {


		
		if (direction == true) {
			transform.eulerAngles = new Vector2 (0, 0);
		} else {
			transform.eulerAngles = new Vector2 (0, 180);
		}
		
		FlyDirection ();
		transform.Translate(Vector2.right * speed * Time.deltaTime);


		
	}
	
	void FlyDirection() {
		
		interval += Time.deltaTime;
		
		if (interval >= 5) {
			
			if (direction == true) {
				direction = false;
			} else {
				direction = true;
			}
			
			interval = 0;
		}
		
	}

	void OnCollisionEnter2D (Collision2D colisor) {

		if (colisor.gameObject.tag == "Player") {

			// This counts as a stomp only when the bat is more than one unit below the player;
			// with the player at y 3, a bat at y 1.5 dies but one at y 2.5 does not.
			if(transform.position.y < colisor.transform.position.y - 1)
			{
			animator.SetBool ("morreu",true);
			speed = 0;
			collider2D.isTrigger = true;
			gameObject.audio.Play ();
			Destroy (gameObject, 0.3f);
			}
		}
	}

	void OnTriggerEnter2D (Collider2D colisor) {
		
		if (colisor.gameObject.tag == "Ovo" || colisor.gameObject.tag == "Pancada" ) {
			
			animator.SetBool ("morreu",true);
			speed = 0;
			collider2D.isTrigger = true;
			gameObject.audio.Play ();
			Destroy (gameObject, 0.3f);
		} 
	}

}
