/*
 * Moves an enemy horizontally along its facing and reverses it on contact with several tags or
 * when it leaves a "Floor" collider. A stomp from above, or an "Ovo" or "Pancada" trigger, plays
 * its death and removes it.
 */
using UnityEngine; 

public class Rato : MonoBehaviour {

	public float speed; 
	public bool direction;
	private Animator animator;
	
	// Use this for initialization
	void Start () {
		animator = gameObject.transform.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// A Y rotation of 180 turns local right into world left, so the Translate below always
		// moves the enemy the way it faces.
		if(direction){
			transform.eulerAngles = new Vector2(0,0); 
        }else{
        	transform.eulerAngles = new Vector2(0,180);				
		}
		transform.Translate(Vector2.right * speed * Time.deltaTime);		
	}

	/// <summary>
	/// Leaving a Floor contact turns the enemy around at the edge of its platform.
	/// </summary>
	void OnCollisionExit2D (Collision2D colisor){
		if(colisor.gameObject.tag == "Floor"){	
			if(direction){
					direction = false;
				}else{
					direction = true;
			}
		}
	}

	void OnCollisionEnter2D (Collision2D colisor){
			
			if(colisor.gameObject.tag == "Player"){
				// Stomp test: the player must be more than one unit higher. Example: enemy at y 0
				// and player at 1.5 gives 0 < 0.5, so it dies; a player at 0.8 does not kill it.
				if(transform.position.y < colisor.transform.position.y - 1){
					animator.SetBool("morreu",true);
					speed = 0f;
					// Making the collider a trigger stops it from physically blocking the player
					// during the 0.3 second delay before destruction.
					collider2D.isTrigger = true;
					gameObject.audio.Play ();
					Destroy(gameObject, 0.3f);
				}
				if(direction){
					direction = false;
				}else{
					direction = true;
				}
			}
			if(colisor.gameObject.tag == "Wall"){	
				if(direction){
					direction = false;
				}else{
					direction = true;
				}
			}
			if(colisor.gameObject.tag == "Cogumelo"){	
				if(direction){
					direction = false;
				}else{
					direction = true;
				}
			}
			if(colisor.gameObject.tag == "Enemy" || colisor.gameObject.tag == "EnemySpike"){
				if(direction){
					direction = false;
				}else{
					direction = true;
				}
			}
			if(colisor.gameObject.tag == "Killhole"){	
				Destroy(gameObject, 0f);
			}
	}

	void OnTriggerEnter2D(Collider2D colisor){
		if(colisor.gameObject.tag == "Ovo" || colisor.gameObject.tag == "Pancada"){
			animator.SetBool("morreu",true);
			speed = 0f;
			collider2D.isTrigger = true;
			gameObject.audio.Play();
			Destroy(gameObject, 0.3f);			
		}
	}


}
