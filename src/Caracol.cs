/*
 * A stationary shooting enemy. Whenever the player is within attackDistance on x, it turns toward
 * them, spawns the attack prefab one unit ahead and then waits attackInterval seconds, which
 * atacou and intervalCount track, before it can fire again. A stomp from more than one unit above
 * or an Ovo or Pancada trigger kills it after 0.5 seconds, and a Killhole destroys it at once.
 */
using UnityEngine;

public class Caracol : MonoBehaviour {
	private Animator animator;	
	public float attackInterval;
	private float intervalCount;
	private bool atacou;
	public float attackDistance;
	public GameObject attack;
	public GameObject player;
	private Vector2 shootPosition;
	public AudioClip dead;
	AudioSource source;
	// Use this for initialization
	void Start () {
		animator = gameObject.transform.GetComponent<Animator>();
		source = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Calcula distancia
		float distanceToPlayer =  player.transform.position.x - transform.position.x;
		
		//atirar no player se ele chegar perto
		if(!atacou){
			
			if(Mathf.Abs (distanceToPlayer) <= attackDistance){
				if(distanceToPlayer > 0){
					transform.eulerAngles = new Vector2(0,0);
					// Example: at x 4 with the player at x 6, the shot appears at x 5.
					shootPosition = new Vector2(transform.position.x + 1,
					                            transform.position.y);
				}else{
					transform.eulerAngles = new Vector2(0,180);
					shootPosition = new Vector2(transform.position.x - 1,
					                            transform.position.y);
				}
				animator.SetBool("atirou", true);
				// cria o objeto da pancada
				
				Instantiate(attack, shootPosition, transform.rotation);
				atacou = true;//marca como verdadeiro o ataque para nao atacar novamente
			}	
		}
		
		// With attackInterval 2 and 0.02-second frames, atacou stays set for about 100 frames.
		if (atacou) {
			intervalCount += Time.deltaTime;
			if (intervalCount >= attackInterval) {
				atacou = false;
				intervalCount = 0;
				animator.SetBool("atirou", false);
			}
		}else{
			animator.SetBool("atirou", false);
		}		
	}
	void OnCollisionEnter2D(Collision2D colisor){
		if(colisor.gameObject.tag == "Player"){
			if(transform.position.y < colisor.transform.position.y-1){
				animator.SetBool("morreu", true);		
				collider2D.isTrigger =true;
				source.PlayOneShot(dead);
				// Zero mass and a trigger collider accompany the death animation and clip during
				// the 0.5-second delay.
				rigidbody2D.mass = 0;
				Destroy (gameObject,0.5f);
				
			}

		}
		if(colisor.gameObject.tag == "Killhole"){
			Destroy(gameObject, 0f);
			
		}
		
	}
	void OnTriggerEnter2D(Collider2D colisor){
		if (colisor.gameObject.tag == "Ovo"){
			animator.SetBool("morreu", true);		
			collider2D.isTrigger =true;
			source.PlayOneShot(dead);
			rigidbody2D.mass = 0;
			Destroy (gameObject,0.5f);
			
		}if (colisor.gameObject.tag == "Pancada") {
			animator.SetBool("morreu", true);		
			collider2D.isTrigger =true;
			source.PlayOneShot(dead);
			rigidbody2D.mass = 0;
			Destroy (gameObject,0.5f);
		}
		
		
		
	}


}
