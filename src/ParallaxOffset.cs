/*
 * Scrolls a background by shifting its material's main texture offset horizontally by a fixed step
 * each frame, scaled by speed.
 */
using UnityEngine;

public class ParallaxOffset : MonoBehaviour {
	
	private Material currentMaterial;
	public float speed;
	private float offset;
	
	// Use this for initialization
	void Start () {
		currentMaterial = renderer.material;
	}
	
	// Update is called once per frame
	void Update () 
	{
		offset +=0.001f;
		currentMaterial.SetTextureOffset("_MainTex", new Vector2(offset * speed, 0f));

	}
}
