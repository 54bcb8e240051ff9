/*
 * OnGUI draws the background texture at 2048 by 1440, plus a 120-pixel box labelled Menu placed at
 * 1024, 720.
 */
using UnityEngine;

public class MenuPrincipal : MonoBehaviour {

	public Texture2D background;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnGUI() {

		GUI.DrawTexture(new Rect(0,0,2048,1440), background);
		GUI.BeginGroup(new Rect(1024,720,120,120));
		
		GUI.Box(new Rect(0,0,120,120),"Menu");
		
		GUI.EndGroup();
	}
}
