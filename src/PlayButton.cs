/*
 * Starts the game from the title screen when Jump is pressed or the object named PlayButton is
 * touched. A sound plays first. Half a second later the per-run saved keys are cleared, the
 * level-unlock flags are created if they are absent, and the scene with build index 2 is loaded.
 * The delay leaves time for the sound before the scene changes.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour 
{
	private float interval;
	/// <summary>
	/// Once set, this never goes back to false, so the half-second timer keeps counting every frame
	/// until the scene loads.
	/// </summary>
	private bool buttonPressed;
	
	// Use this for initialization
	void Start () 
	{}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetButtonDown("Jump") && !buttonPressed)
		{
			buttonPressed = true;
			gameObject.audio.Play();
		}
		if(buttonPressed)
		{
			interval += Time.deltaTime;
			// The check runs every frame after the press, so the loading step runs on the first
			// frame where the total time reaches 0.5 seconds.
			if(interval >= 0.5)
			{
				PlayerPrefs.DeleteKey("checkPoint");
				PlayerPrefs.DeleteKey("time");
				PlayerPrefs.DeleteKey("bonecaTake");
			   	PlayerPrefs.DeleteKey("puzzleTake");
				// The level1-1 key shows whether unlock flags already exist. On first run,
				// level1-1 is unlocked with 1 and the other 31 levels are locked with 0. The
				// values are then written out with Save.
				if(PlayerPrefs.HasKey("level1-1"))
				{}
				else
				{
					PlayerPrefs.SetInt("level1-1", 1);
					PlayerPrefs.SetInt("level1-2", 0);
					PlayerPrefs.SetInt("level1-3", 0);
					PlayerPrefs.SetInt("level1-4", 0);
					PlayerPrefs.SetInt("level1-5", 0);
					PlayerPrefs.SetInt("level1-6", 0);
					PlayerPrefs.SetInt("level1-7", 0);
					PlayerPrefs.SetInt("level1-8", 0);
					PlayerPrefs.SetInt("level2-1", 0);
					PlayerPrefs.SetInt("level2-2", 0);
					PlayerPrefs.SetInt("level2-3", 0);
					PlayerPrefs.SetInt("level2-4", 0);
					PlayerPrefs.SetInt("level2-5", 0);
					PlayerPrefs.SetInt("level2-6", 0);
					PlayerPrefs.SetInt("level2-7", 0);
					PlayerPrefs.SetInt("level2-8", 0);
					PlayerPrefs.SetInt("level3-1", 0);
					PlayerPrefs.SetInt("level3-2", 0);
					PlayerPrefs.SetInt("level3-3", 0);
					PlayerPrefs.SetInt("level3-4", 0);
					PlayerPrefs.SetInt("level3-5", 0);
					PlayerPrefs.SetInt("level3-6", 0);
					PlayerPrefs.SetInt("level3-7", 0);
					PlayerPrefs.SetInt("level3-8", 0);
					PlayerPrefs.SetInt("level4-1", 0);
					PlayerPrefs.SetInt("level4-2", 0);
					PlayerPrefs.SetInt("level4-3", 0);
					PlayerPrefs.SetInt("level4-4", 0);
					PlayerPrefs.SetInt("level4-5", 0);
					PlayerPrefs.SetInt("level4-6", 0);
					PlayerPrefs.SetInt("level4-7", 0);
					PlayerPrefs.SetInt("level4-8", 0);
					PlayerPrefs.Save();
				}
				
				Application.LoadLevel (2);
			}
		}
		for(int i = 0; i < Input.touchCount; i++) 
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began)
			{
				// A zero direction makes the raycast report only a 2D collider at the touched
				// world point.
				RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position), Vector2.zero);
					
				if (hit) 
				{
					Debug.Log(hit.transform.gameObject.name);
					// The match is by object name, so the button's GameObject must be named
					// exactly PlayButton.
					if(hit.transform.gameObject.name == "PlayButton")
					{
						buttonPressed = true;
						gameObject.audio.Play();
					}
				}
			}
					
		}
	}
	
	void OnMouseEnter()
	{}
	
	void OnMouseExit()
	{}
	
	void OnMouseDown()
	{}
}
