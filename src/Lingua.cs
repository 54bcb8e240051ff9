/*
 * Hitbox destroyed 0.5 s after it spawns; touching the player schedules a 1 s destroy, so the
 * earlier 0.5 s one removes it first.
 */
using UnityEngine;

public class Lingua : MonoBehaviour {
	
	public int damage;

	
	void Start () {
		Destroy (gameObject, 0.5f);
	}
	
	void Update () {
		
	}
	
	void OnCollisionEnter2D (Collision2D colisor) {
		
		if (colisor.gameObject.tag == "Player") {
			
			Destroy (gameObject, 1f);
		}
	}
}
