using UnityEngine;

public class ContinueButton : MonoBehaviour {
	GameObject player;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	void OnMouseDown(){
		player.SendMessage("PauseControls","p");
		Debug.Log ("sendMessage");
	}
}
