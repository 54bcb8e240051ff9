/*
 * Moves a thrown egg forward while pushing it upward each frame, and removes it after 2 seconds.
 * When it touches floor, an enemy or a brick, it plays its impact animation, stops, drops its mass
 * and gravity, and is removed 0.3 seconds later.
 */
using UnityEngine;

public class Ovo : MonoBehaviour {
	
	public float speed;
	public int damage;
	private Animator ovoAnimator;
	/// <summary>
	/// Set on impact. It stops both the forward translation and the upward force in Update.
	/// </summary>
	private bool impacto;
	
	// Use this for initialization
	void Start () {
		ovoAnimator = GetComponent<Animator>();
		Destroy(gameObject, 2f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!impacto)
		{
			transform.Translate (Vector2.right * speed * Time.deltaTime);
			rigidbody2D.AddForce(transform.up * 5);
		}
	}
	
	void OnTriggerEnter2D(Collider2D colisor)
	{
		if(colisor.gameObject.tag == "Floor")
		{
			ovoAnimator.SetBool("ovoCollision", true);
			impacto = true;
			rigidbody2D.mass = 0;
			rigidbody2D.gravityScale = 0;
			Destroy(gameObject, 0.3f);
		}
	
		if(colisor.gameObject.tag == "Enemy" || colisor.gameObject.tag == "EnemyFly" || colisor.gameObject.tag == "EnemySpike" || colisor.gameObject.tag == "Tijolo")
		{
			ovoAnimator.SetBool("ovoCollision", true);
			impacto = true;
			rigidbody2D.mass = 0;
			rigidbody2D.gravityScale = 0;
			Destroy(gameObject, 0.3f);
		}
	}
}
