using UnityEngine;

public class DWButtonLeft : MonoBehaviour {
	public GameObject DW;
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
		DW.SendMessage ("ButtonClicked", 1);
	}
	
	void OnMouseUpAsButton(){
		
	}
}
