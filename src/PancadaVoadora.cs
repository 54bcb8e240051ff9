/*
 * Makes a strike object follow the player, who is found once by the Player tag, and removes it
 * after 0.5 seconds.
 */
using UnityEngine;

public class PancadaVoadora : MonoBehaviour 
{
	private Transform player;
	
	// Use this for initialization
	void Start () 
	{
		player = GameObject.FindGameObjectWithTag("Player").transform;
		Destroy(gameObject, 0.5f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Keeps this object's own z, so only x and y follow the player.
		Vector3 targetPosition = new Vector3(player.position.x, player.position.y, transform.position.z);
		transform.position = Vector3.Lerp(transform.position, targetPosition, Time.time);
	}
}
