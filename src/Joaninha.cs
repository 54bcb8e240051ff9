/*
 * Ground enemy that walks forward and turns around when it hits the player, a wall, another enemy
 * or a Cogumelo, or when it leaves a floor. Ovo or Pancada triggers kill it.
 */
using UnityEngine;

public class Joaninha : MonoBehaviour {

	public float speed;
	public bool direction = false;
	private Animator animator;

	void Start() {
		animator = gameObject.transform.GetComponent<Animator>();
	}

	void Update () {

		if (direction == true) {
			// Yaw 180 mirrors the sprite; because Translate works in local space, the same
			// Vector2.right then moves it left.
			transform.eulerAngles = new Vector2 (0, 0);
		} else {
			transform.eulerAngles = new Vector2 (0, 180);
		}

		transform.Translate(Vector2.right * speed * Time.deltaTime);

	}

	/// <summary>
	/// Leaving a Floor collider reverses it, so it turns back at a platform edge instead of walking
	/// off.
	/// </summary>
	void OnCollisionExit2D (Collision2D colisor) {
		
		if (colisor.gameObject.tag == "Floor") {
			
			if (direction == true) {
				direction = false;
			} else {
				direction = true;
			}
			
		}
	}

	void OnCollisionEnter2D (Collision2D colisor) {
		
		if (colisor.gameObject.tag == "Player") {
			
			if (direction == true) {
				direction = false;
			} else {
				direction = true;
			}
		}

		if (colisor.gameObject.tag == "Wall") {
			
			if (direction == true) {
				direction = false;
			} else {
				direction = true;
			}
		}

		if (colisor.gameObject.tag == "Enemy" || colisor.gameObject.tag =="EnemySpike") {
			
			if (direction == true) {
				direction = false;
			} else {
				direction = true;
			}
		}

		if (colisor.gameObject.tag == "Cogumelo") {
			
			if (direction == true) {
				direction = false;
			} else {
				direction = true;
			}
		}

		if (colisor.gameObject.tag == "Killhole") {			
			Destroy(gameObject, 0);
		}
	}

	void OnTriggerEnter2D (Collider2D colisor) {
		
		if (colisor.gameObject.tag == "Ovo" || colisor.gameObject.tag == "Pancada" ) {
			
			animator.SetBool ("morreu",true);
			speed = 0;
			// Switching to a trigger stops it from blocking anything during its 0.3 s death delay.
			collider2D.isTrigger = true;
			gameObject.audio.Play ();
			Destroy (gameObject, 0.3f);
		} 
	}
}
