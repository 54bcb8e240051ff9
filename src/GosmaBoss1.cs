/*
 * Boss slime that picks a random speed and moves right every frame. When it hits the player or a
 * KillHole, it plays its burst animation and is destroyed 0.2 s later.
 */
using UnityEngine;

public class GosmaBoss1 : MonoBehaviour {
	
	private float speed;
	private float altura;
	private Animator animator;
	private bool atacou = false;
	private int ramdom;
	public bool isBoss3;

	void Start () {

		animator = gameObject.transform.GetComponent<Animator> ();


		ramdom = Random.Range (1, 4);
		
		if (ramdom == 1) {

			// With ramdom 1, isBoss3 lowers the speed from 12 to 4; the other cases ignore
			// isBoss3.
			if(isBoss3){
				speed = 4;
			}else{
				speed = 12;
			}
				altura = -50;
		}else if (ramdom == 2) {
			speed = 6;
			altura = 0;
		} else {
			speed = 3;
			altura = -50;
		}

	}
	
	void Update () {
		
		if (atacou == false) {			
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
