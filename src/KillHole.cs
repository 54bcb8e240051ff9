/*
 * All its handlers are empty, so it adds no behaviour of its own.
 */
using UnityEngine;

public class KillHole : MonoBehaviour {
	
	private Transform player;

	void Start () {

	}

	void Update () {
		
	}

	void OnTriggerEnter2D (Collider2D collisor) {

	}
}
