/*
 * Clicking this object's collider sends SelectLevel with dwLevel to the DW object, which must have
 * that method to receive it.
 */
using UnityEngine;

public class LevelSelect : MonoBehaviour {

	public GameObject DW;
	public int dwLevel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseEnter() {
	}
	
	void OnMouseExit() {
	}
	
	void OnMouseDown() {
		DW.SendMessage ("SelectLevel", dwLevel);
	}

	void OnMouseUpAsButton() {
	}

}
