using UnityEngine;

public class Backgroud : MonoBehaviour {

	Transform player;
	Vector3 newPosition = new Vector3();

	// Use this for initialization
	void Start () 
	{
		player = GameObject.FindGameObjectWithTag ("MainCamera").transform;
		newPosition = new Vector3 (player.position.x, transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	void Update () 
	{
		newPosition = new Vector3 (player.position.x, transform.position.y, transform.position.z);
		transform.position = Vector3.Lerp (transform.position , newPosition , Time.time);//Interpola;
	}
}
