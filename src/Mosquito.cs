/*
 * Moves a flying enemy straight up or down, reversing every tempo seconds, and mirrors it to face
 * the player. Being stomped or touched by an egg or a strike kills it: it sets the death flag,
 * stops, turns its collider into a trigger, plays a sound and is removed after 0.3 seconds.
 */
using UnityEngine;

public class Mosquito : MonoBehaviour {
	
	public float speed;
	public bool direction; //true sobe, false desce
	private Animator animator;
	private float interval;
	public GameObject player;
	public float tempo;
	
	// Use this for initialization
	void Start () {
		animator =  gameObject.transform.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// This is the horizontal gap to the player. A positive value means the player is to the
		// right, so a rotation of 0 faces right and 180 mirrors the sprite.
		float distance = player.transform.position.x - transform.position.x;
		if(distance > 0)
		{
			transform.eulerAngles = new Vector2(0f, 0f);
		}
		else
		{
			transform.eulerAngles = new Vector2(0f, 180f);
		}
		
		if(direction)
		{
			transform.Translate(Vector2.up * speed * Time.deltaTime);
			
		}
		else
		{
			transform.Translate(Vector2.up * -speed * Time.deltaTime);
			
		}
		FlyDirection();
	}
	
	void FlyDirection()
	{
		interval += Time.deltaTime;
		if(interval >= tempo)
		{
			if(direction)
			{
				direction = false;
			}
			else
			{
				direction = true;
			}
			interval = 0f;
		}
	}
	
	void OnCollisionEnter2D(Collision2D colisor)
	{
		if(colisor.gameObject.tag == "Player")
		{
			// The mosquito counts as stomped only if it is more than 1 unit below the player. For
			// example, with the player at y=3, a mosquito at 1.5 dies and one at 2.5 does not.
			if(transform.position.y < colisor.transform.position.y - 1f)
			{
				animator.SetBool("morreu", true);
				speed = 0f;
				collider2D.isTrigger = true;
				gameObject.audio.Play();
				
				Destroy(gameObject, 0.3f);
			}
		}
		
	}
	
	void OnTriggerEnter2D(Collider2D colisor)
	{
		if(colisor.gameObject.tag == "Ovo" ||  colisor.gameObject.tag == "Pancada")
		{
			animator.SetBool("morreu", true);
			speed = 0f;
			collider2D.isTrigger = true;
			gameObject.audio.Play();
				
			Destroy(gameObject, 0.3f);
		}
	}
}
