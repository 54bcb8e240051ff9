using UnityEngine;

public class Urso : MonoBehaviour {
	
	public float speed;						//velocidade do urso
	public bool direction;					//direção do bichano
	
	private Animator animator;				//animação do urso
	private float interval;					//intervalo de tempo para mudar a direção do vôo

	// Use this for initialization
	void Start () {
		animator = gameObject.transform.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		//movimento de subida e descida
		if(direction){		//true = sobe 	//false = desce
			transform.Translate(Vector2.up * speed * Time.deltaTime);
		}else{
			transform.Translate(Vector2.up * -speed * Time.deltaTime);
		}
		
		//metodo da direção que o urso irá voar
		FlyDirection();
	}
	
	private void FlyDirection(){
		interval += Time.deltaTime;
		
		if(interval >= 0.5){
			if(direction){
				direction = false;
			}else{
				direction = true;
			}
			interval = 0;
		}
	}
	void OnTriggerEnter2D( Collider2D colisor) {
		if(colisor.gameObject.tag == "Player"){
			animator.SetBool("UrsoTaked", true);
			gameObject.audio.Play();
			Destroy(gameObject, 0.5f);
		}
	}
}
