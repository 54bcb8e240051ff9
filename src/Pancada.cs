/*
 * Removes a strike object half a second after it appears.
 */
using UnityEngine;

public class Pancada : MonoBehaviour 
{	
	// Use this for initialization
	void Start () 
	{
		Destroy(gameObject, 0.5f);
	}
	
	// Update is called once per frame
	void Update () 
	{}
}
