/*
 * After five seconds, sets the saved Ads value to 0, saves it, and loads scene 1.
 */
using UnityEngine;

public class Logo : MonoBehaviour {

	private float interval;

	void Start () {
	
	}

	void Update () {

		interval += Time.deltaTime;
		
		if (interval >= 5) {

			PlayerPrefs.SetInt ("Ads", 0);
			PlayerPrefs.Save();
			Application.LoadLevel (1);
		}
	}
}
