/*
 * Moves a projectile along its local right axis at speed units per second. It is removed after 3
 * seconds, or 1 second after it touches the player, whichever comes first.
 */
using UnityEngine;

public class Osso : MonoBehaviour {
	
	public float speed;
	public int damage;
	
	// Use this for initialization
	void Start () {
		Destroy(gameObject, 3f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(Vector2.right * speed * Time.deltaTime);
	}
	
	void OnTriggerEnter2D(Collider2D colisor)
	{
		if(colisor.gameObject.tag == "Player")
		{
			Destroy(gameObject, 1f);
		}
	}
}
