using UnityEngine;

public class DWSelect : MonoBehaviour {
	public GameObject DW;
	public int dreamWorld;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseEnter(){
	}
	
	void OnMouseExit(){
	}
	
	void OnMouseDown(){
		gameObject.audio.Play ();
		DW.SendMessage ("SelectDW",dreamWorld);
	}

	void OnMouseUpAsButton(){

	}
}
