/*
 * Floats up at 2 units per second and is destroyed after 1.7 s, having risen about 3.4 units.
 */
using UnityEngine;

public class LifeGain : MonoBehaviour {
	
	
	void Start () {
		Destroy (gameObject, 1.7f);
	}
	
	void Update () {
		transform.Translate(Vector2.up * 2 * Time.deltaTime);
	}
}
