/*
 * Moves an enemy in a zigzag: each frame it drifts forward at speed while rising or falling at
 * speedUpDown, and FlyDirection flips the vertical direction every intervalSobeDesce seconds and
 * turns it 180 degrees every intervalDireitaEsquerda seconds. Being landed on by the player, or
 * touching an Ovo or Pancada trigger, kills it; side contact with the player only turns it around.
 */
using UnityEngine;

public class Abelha : MonoBehaviour 
{
	public float speed;
	public float speedUpDown;

	public bool direction;//sobe desce
	public bool direction2;//Esquerda, Direita

	Animator animator;
	public float attackDistance;
	private bool flying;

	private float interval;
	private float interval2;
	public float intervalDireitaEsquerda;
	public float intervalSobeDesce;


	public GameObject player;
	
	void Start ()
	{
		animator = gameObject.transform.GetComponent<Animator> () ;
	
	}
	void Update () 
	{


		float anDistace = player.transform.position.x - transform.position.x;


		if (direction)
		{
			transform.Translate (Vector2.up * speedUpDown * Time.deltaTime);
			// Translate moves in local space by default, so after the 180 degree turn on Y this
			// same line carries it left.
			transform.Translate (Vector2.right * speed  * Time.deltaTime);
		
	
		}
		else
		{
			transform.Translate (Vector2.up * -speedUpDown * Time.deltaTime);
			transform.Translate (Vector2.right * speed  * Time.deltaTime);
		}
	

		FlyDirection ();
		
	
	}

	void FlyDirection ()
	{
		interval += Time.deltaTime;
		interval2 += Time.deltaTime;

		if (interval >= intervalSobeDesce) 
		{
			if (direction)
			{
				direction = false;
			}
			else
			{
				direction = true;
			}

			interval = 0;
		}

		
		if (interval2 >= intervalDireitaEsquerda) 
		{
			if (direction2)
			{
				transform.eulerAngles = new Vector2 (0, 0);
				direction2 = false;
			}
			else
			{
				transform.eulerAngles = new Vector2(0, 180);
				direction2 = true;
			}
			
			interval2 = 0;
		}
	}

	void OnCollisionEnter2D(Collision2D colisor)
	{
		if (colisor.gameObject.tag == "Player") 
		{
			// Counts as a stomp only when it is more than one unit below the player: player y 3
			// and bee y 1.5 gives 1.5 < 2, so it dies.
			if (transform.position.y < colisor.transform.position.y - 1)
			{
				animator.SetBool ("morreu", true);

				speed = 0;
				collider2D.isTrigger = true;

				audio.Play();
				Destroy (gameObject, 0.5f);

			}
			else
			{


				if (direction2)
				{
					transform.eulerAngles = new Vector2 (0, 0);
					direction2 = false;
				}
				else
				{
					transform.eulerAngles = new Vector2(0, 180);
					direction2 = true;
				}


			}


		}
	}

	void OnTriggerEnter2D(Collider2D colisor)
	{
		if (colisor.gameObject.tag == "Ovo" || colisor.gameObject.tag == "Pancada") 
		{
			animator.SetBool ("morreu", true);
			
			speed = 0;
			collider2D.isTrigger = true;
			
			audio.Play();
			Destroy (gameObject, 0.5f);
			
		}
	}


}
