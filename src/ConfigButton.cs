/*
 * Clicking the object resets saved progress in PlayerPrefs to a starting state, writes it to
 * storage and reloads the scene at build index 0.
 */
using UnityEngine;

public class ConfigButton : MonoBehaviour {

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
		// Deletes checkPoint, time, bonecaTake and puzzleTake. Because time is written again as
		// 300 below, only the other three stay absent.
		PlayerPrefs.DeleteKey("checkPoint");
		PlayerPrefs.DeleteKey("time");
		PlayerPrefs.DeleteKey("bonecaTake");
		PlayerPrefs.DeleteKey("puzzleTake");
		PlayerPrefs.SetInt("balas", 0);
		PlayerPrefs.SetInt("vidas", 3);
		PlayerPrefs.SetFloat("time",300f);
		// Only level1-1 is set to 1. The other 31 level keys, eight for each of four worlds, are
		// set to 0.
		PlayerPrefs.SetInt("level1-1",1);
		PlayerPrefs.SetInt("level1-2",0);
		PlayerPrefs.SetInt("level1-3",0);
		PlayerPrefs.SetInt("level1-4",0);
		PlayerPrefs.SetInt("level1-5",0);
		PlayerPrefs.SetInt("level1-6",0);
		PlayerPrefs.SetInt("level1-7",0);
		PlayerPrefs.SetInt("level1-8",0);
		PlayerPrefs.SetInt("level2-1",0);
		PlayerPrefs.SetInt("level2-2",0);
		PlayerPrefs.SetInt("level2-3",0);
		PlayerPrefs.SetInt("level2-4",0);
		PlayerPrefs.SetInt("level2-5",0);
		PlayerPrefs.SetInt("level2-6",0);
		PlayerPrefs.SetInt("level2-7",0);
		PlayerPrefs.SetInt("level2-8",0);
		PlayerPrefs.SetInt("level3-1",0);
		PlayerPrefs.SetInt("level3-2",0);
		PlayerPrefs.SetInt("level3-3",0);
		PlayerPrefs.SetInt("level3-4",0);
		PlayerPrefs.SetInt("level3-5",0);
		PlayerPrefs.SetInt("level3-6",0);
		PlayerPrefs.SetInt("level3-7",0);
		PlayerPrefs.SetInt("level3-8",0);
		PlayerPrefs.SetInt("level4-1",0);
		PlayerPrefs.SetInt("level4-2",0);
		PlayerPrefs.SetInt("level4-3",0);
		PlayerPrefs.SetInt("level4-4",0);
		PlayerPrefs.SetInt("level4-5",0);
		PlayerPrefs.SetInt("level4-6",0);
		PlayerPrefs.SetInt("level4-7",0);
		PlayerPrefs.SetInt("level4-8",0);
		// Save writes the keys to storage before the scene change.
		PlayerPrefs.Save();
		Application.LoadLevel(0);
		
	}
}
