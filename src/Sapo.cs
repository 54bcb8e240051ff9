/*
 * Measures the horizontal gap to the player each frame. Within jumpDistance it either fires the
 * attack prefab, when grounded, within attackDistance and not waiting, or hops along its facing.
 * Beyond that range it only carries on with a jump already in progress. touchTheFloor, set and
 * cleared by the Floor collision callbacks, gates both jumping and attacking, and atacou with
 * intervalCount sets the pause between shots.
 */
using UnityEngine; 

public class Sapo : MonoBehaviour {

	public float speed;
	private Animator animator;
    public float attackInterval;
    private float intervalCount;
    private bool atacou;
    public float attackDistance;
    public float jumpDistance;
    public GameObject attack;
    public GameObject player;
    Vector2 shootPosition;
    bool direction;

    public AudioClip dead;
    private AudioSource source;

    private bool touchTheFloor;
    private int ladoPulo;
	
	// Use this for initialization
	void Start () {
		animator = gameObject.transform.GetComponent<Animator>();
        source = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		// This value is signed: a positive gap means the player is to the right, and that decides
		// which side the shot goes to.
		float distance = player.transform.position.x - transform.position.x;
        
        //Sapo perto para atacar
        if((Mathf.Abs(distance) <= jumpDistance)){
            // The shot spawns 1.5 units ahead on the player's side, with the enemy turned to face
            // that side.
            if(!atacou && touchTheFloor && (Mathf.Abs(distance) <= attackDistance)){
                //verificar onde ta o jogador para atacar
                //atirar para a direita
                if(distance > 0){
                    transform.eulerAngles = new Vector2(0,0); 
                    shootPosition = new Vector2(transform.position.x + 1.5f , transform.position.y);
                }
                //atirar para a esquerda
                else{ 
                    transform.eulerAngles = new Vector2(0,180); 
                    shootPosition = new Vector2(transform.position.x - 1.5f , transform.position.y);
                }
                animator.SetBool("sapoAttack",true);
                Instantiate(attack, shootPosition, transform.rotation);
                atacou = true;
            }   
            //se esta espernado
            if(atacou){
                  // This runs in the same frame as the shot, so the wait starts at once; while it
                  // lasts the enemy neither hops nor moves.
                  intervalCount += Time.deltaTime;
                    if(intervalCount >= attackInterval){
                        atacou = false;
                        intervalCount = 0;
                        animator.SetBool("sapoAttack",false);
                    }
            }else{
            	
            	if(direction){
					transform.eulerAngles = new Vector2(0,0); 
		        }else{
		        	transform.eulerAngles = new Vector2(0,180);				
				}
        		if(touchTheFloor){
        			// The 400-unit upward force is added on every frame that touchTheFloor stays
        			// true, until OnCollisionExit2D clears it.
        			rigidbody2D.AddForce(transform.up * 400);
					animator.SetBool("sapoJump",false);
				}else{
					transform.Translate(Vector2.right * speed * Time.deltaTime);		
					animator.SetBool("sapoJump",true);
				}
           
           		animator.SetBool("sapoAttack",false);
            }
            
        }else{
        	if(touchTheFloor){
				animator.SetBool("sapoAttack",false);
				animator.SetBool("sapoJump",false);
			}else{
				transform.Translate(Vector2.right * speed * Time.deltaTime);		
				animator.SetBool("sapoJump",true);
			}
        }
		
			
	}

	void OnCollisionExit2D (Collision2D colisor){
		if(colisor.gameObject.tag == "Floor"){
			// Random.Range with int arguments excludes the maximum, so ladoPulo is 1 or 2, and
			// each takeoff has an even chance of reversing direction.
			ladoPulo = Random.Range(1,3);
				
			if(ladoPulo == 1){
				if(direction){
						direction = false;
					}else{
						direction = true;
				}
			}
			touchTheFloor = false;
		}

	}

	void OnCollisionEnter2D (Collision2D colisor){

		if(colisor.gameObject.tag == "Floor"){
			touchTheFloor = true;
		}

		if(colisor.gameObject.tag == "Player"){
			if(transform.position.y < colisor.transform.position.y - 1){				
				animator.SetBool("morreu",true);
				speed = 0f;
				collider2D.isTrigger = true;
				rigidbody2D.mass = 0f;
				source.PlayOneShot(dead);
				Destroy(gameObject, 0.5f);
				
				
			}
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
			rigidbody2D.mass = 0f;
			source.PlayOneShot(dead);
			Destroy(gameObject, 0.5f);			
		}
	}


}
