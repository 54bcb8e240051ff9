using UnityEngine;

public class Vela : MonoBehaviour {
	
	public float speed;							//velocidadezinha
	
	private Animator animator;					//animação
	
	public float attackInterval;				//intervalo entre os ataques
	private float intervalCount;				//contagem interna do ataque
	private bool atacou;						//se já atacou
	public float attackDistance;				//distância que pode atacar
	
	public GameObject attack;					//onde pode atacar
	
	public GameObject player;					//qual a posição que ele pode atacar
	
	private Vector2 shootPosition;				//posição do tiro
	
	private bool direction = false;				//direção da velinha	//true = direita //false = esquerda
	public AudioClip dead;
	private AudioSource source;
	// Use this for initialization
	void Start () {
		animator = gameObject.transform.GetComponent<Animator>();
		source = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		float distance = player.transform.position.x - transform.position.x;
		
		//verifica se a distancia do player é menor que a distancia de ataque
		if(!atacou && Mathf.Abs(distance) <= attackDistance){
			if(distance > 0){
				transform.eulerAngles = new Vector2(0,0);
				shootPosition = new Vector2(transform.position.x + 2, transform.position.y);
			}else{
				transform.eulerAngles = new Vector2(0,180);
				shootPosition = new Vector2(transform.position.x - 2, transform.position.y);
			}	
			animator.SetBool("atirou", true);
			Instantiate(attack, shootPosition, transform.rotation);
			atacou = true;
		} 
		
		//contador entre os ataques da velinha
		if(atacou){
			intervalCount += Time.deltaTime;
			if(intervalCount >= attackInterval){
				atacou = false;
				intervalCount = 0;
				animator.SetBool("atirou", false);
			}
		}else{
			//movimento da velinha
			if(direction){
				transform.eulerAngles = new Vector2(0,0);
			}else{
				transform.eulerAngles = new Vector2(0,180);
			}
			transform.Translate(Vector2.right * speed * Time.deltaTime);
			animator.SetBool("atirou", false);
		}
	}
	
	void OnCollisionExit2D( Collision2D colisor){
		
	}
	
	void OnCollisionEnter2D( Collision2D colisor) {
		if(colisor.gameObject.tag == "Player"){
			if(direction){
				direction = false;
			}else{
				direction = true;
			}
		}
		if(colisor.gameObject.tag == "Killhole"){
			Destroy(gameObject, 0f);
		}
		if(colisor.gameObject.tag == "Enemy" || colisor.gameObject.tag == "EnemySpike"){
			if(direction){
				direction = false;
			}else{
				direction = true;
			}
		}
	}
	void OnTriggerEnter2D( Collider2D colisor) {
		if(colisor.gameObject.tag == "Ovo" || colisor.gameObject.tag == "Pancada"){
			animator.SetBool("morreu", true);
			speed = 0;
			collider2D.isTrigger = true;
			gameObject.audio.Play();
			Destroy(gameObject, 0.3f);
		}
		if(colisor.gameObject.tag == "Wall2"){
			if(direction){
				direction = false;
			}else{
				direction = true;
			}
		}
	}
}
