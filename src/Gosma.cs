/*
 * Slime projectile that picks one of three speed and height pairs at random and gets a single
 * upward push on its first frame. It then drifts right until it hits the player or a KillHole and
 * bursts.
 */
using UnityEngine;

public class Gosma : MonoBehaviour {

	private float speed;
	private float altura;
	private Animator animator;
	private bool atacou = false;
	private int ramdom;

	void Start () {
	
		animator = gameObject.transform.GetComponent<Animator> ();

		// Integer Random.Range excludes its upper bound, so ramdom is 1, 2 or 3.
		ramdom = Random.Range (1, 4);
		
		if (ramdom == 1) {
						speed = 2;
						altura = 400;
				} else if (ramdom == 2) {
						speed = 7;
						altura = 200;
				} else {
						speed = 4;
						altura = 600;
				}

	}

	void Update () {
	
		if (atacou == false) {
			rigidbody2D.AddForce (transform.up * altura);
			atacou = true;		
		}
		transform.Translate(Vector2.right * speed * Time.deltaTime);
	}

	void OnTriggerEnter2D (Collider2D colisor) {
	
		if (colisor.gameObject.tag == "Player" || colisor.gameObject.tag == "KillHole") 
		{
			animator.SetBool("explodiu",true);
			Destroy(gameObject, 0.2f);
		}
	}
}
