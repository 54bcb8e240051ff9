/*
 * Builds a world's door-select screen from the eight saved "levelW-N" values: it picks each door
 * sprite and saves per-world tallies under "bonecasWorldN" and "puzzlesWorldN". SelectLevel takes
 * a code equal to world times ten plus the door number; when that level's value is nonzero, it
 * records the code as "currentLevel" and sets clicked. Update then centres the camera on that
 * door, zooms in for one second and loads scene 4. Start also handles a pending "Final" flag using
 * the bonecas total across all four worlds.
 */
using UnityEngine; 

public class SelectDreamLevel : MonoBehaviour {
	public GameObject[] buttons;
	/// <summary>
	/// Start indexes this array 0 to 7, and Update indexes it by door minus one, so it needs at
	/// least eight entries.
	/// </summary>
	public GameObject[] doors;
	public GameObject cam;
	public GameObject back;
	/// <summary>
	/// Needs five sprites: one for each stored value 0 to 3 and one for any other value.
	/// </summary>
	public Sprite[] spriteDoor;
	/// <summary>
	/// One-based door number set by SelectLevel; it stays zero until a door is chosen.
	/// </summary>
	private int door;
	private float intervalCount;
	private bool clicked;
	public int world;
	private string bonecasWorld;
	private string puzzlesWorld;
	private int contBoneca;
	private int contPuzzle;

	// Use this for initialization
	void Start () {
		contBoneca = 0;
		contPuzzle = 0;
		int[] levels = new int[8];
		// Any world number other than 1, 2 or 3 reads the world-4 keys.
		if(world == 1){
			levels[0] = PlayerPrefs.GetInt("level1-1");
			levels[1] = PlayerPrefs.GetInt("level1-2");
			levels[2] = PlayerPrefs.GetInt("level1-3");
			levels[3] = PlayerPrefs.GetInt("level1-4");
			levels[4] = PlayerPrefs.GetInt("level1-5");
			levels[5] = PlayerPrefs.GetInt("level1-6");
			levels[6] = PlayerPrefs.GetInt("level1-7");
			levels[7] = PlayerPrefs.GetInt("level1-8");
		}else if(world == 2){
			levels[0] = PlayerPrefs.GetInt("level2-1");
			levels[1] = PlayerPrefs.GetInt("level2-2");
			levels[2] = PlayerPrefs.GetInt("level2-3");
			levels[3] = PlayerPrefs.GetInt("level2-4");
			levels[4] = PlayerPrefs.GetInt("level2-5");
			levels[5] = PlayerPrefs.GetInt("level2-6");
			levels[6] = PlayerPrefs.GetInt("level2-7");
			levels[7] = PlayerPrefs.GetInt("level2-8");
		}else if(world == 3){
			levels[0] = PlayerPrefs.GetInt("level3-1");
			levels[1] = PlayerPrefs.GetInt("level3-2");
			levels[2] = PlayerPrefs.GetInt("level3-3");
			levels[3] = PlayerPrefs.GetInt("level3-4");
			levels[4] = PlayerPrefs.GetInt("level3-5");
			levels[5] = PlayerPrefs.GetInt("level3-6");
			levels[6] = PlayerPrefs.GetInt("level3-7");
			levels[7] = PlayerPrefs.GetInt("level3-8");
		}else{
			levels[0] = PlayerPrefs.GetInt("level4-1");
			levels[1] = PlayerPrefs.GetInt("level4-2");
			levels[2] = PlayerPrefs.GetInt("level4-3");
			levels[3] = PlayerPrefs.GetInt("level4-4");
			levels[4] = PlayerPrefs.GetInt("level4-5");
			levels[5] = PlayerPrefs.GetInt("level4-6");
			levels[6] = PlayerPrefs.GetInt("level4-7");
			levels[7] = PlayerPrefs.GetInt("level4-8");
		}
		
		for (int i=0; i<8; i++){
			// A value of 2 adds to contBoneca, 3 adds to contPuzzle, and any value outside 0 to 3
			// adds to both and uses sprite 4. Example: values 0,1,2,3,4,4,2,3 give four bonecas
			// and four puzzles.
			if(levels[i] == 0){
				doors[i].GetComponent<SpriteRenderer>().sprite = spriteDoor[0];
			}else if(levels[i] == 1){
				doors[i].GetComponent<SpriteRenderer>().sprite = spriteDoor[1];
			}else if(levels[i] == 2){
				doors[i].GetComponent<SpriteRenderer>().sprite = spriteDoor[2];
				contBoneca ++;
			}else if(levels[i] == 3){
				doors[i].GetComponent<SpriteRenderer>().sprite = spriteDoor[3];
				contPuzzle ++;
			}else{
				doors[i].GetComponent<SpriteRenderer>().sprite = spriteDoor[4];
				contPuzzle ++;
				contBoneca ++;
			}
		}

		bonecasWorld = "bonecasWorld" + world.ToString();
		puzzlesWorld = "puzzlesWorld" + world.ToString();
		// Saving this world's fresh counts before the sum below lets them join the stored counts
		// of the other three worlds.
		PlayerPrefs.SetInt(bonecasWorld,contBoneca);
		PlayerPrefs.SetInt(puzzlesWorld,contPuzzle);
		PlayerPrefs.Save();

		// Worlds never tallied add zero, since GetInt returns 0 for a missing key.
		int totalBoneca = PlayerPrefs.GetInt("bonecasWorld1") + PlayerPrefs.GetInt("bonecasWorld2")
			+ PlayerPrefs.GetInt("bonecasWorld3") + PlayerPrefs.GetInt("bonecasWorld4");

		// Deleting the Final key before loading makes it act only once. 32 is eight per world
		// across four worlds, the most the counts can reach, and it leads to scene 51; anything
		// less loads 49.
		if(PlayerPrefs.GetInt("Final") == 1){
			PlayerPrefs.DeleteKey("Final");
			if(totalBoneca >= 32){				
				Application.LoadLevel(51);
			}else{
				Application.LoadLevel(49);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(clicked){
				intervalCount += Time.deltaTime;
				// Subtracting one turns the one-based door into an array index; the camera is held
				// at z -10, and back follows it.
				cam.transform.position = new Vector3(doors[door-1].transform.position.x,doors[door-1].transform.position.y,-10);
				back.transform.position = new Vector2(cam.transform.position.x, cam.transform.position.y);
			if(intervalCount < 1){
				// Shrinking the orthographic size by 0.1 per frame zooms in, so the total zoom
				// depends on how many frames fit in the first second.
				cam.camera.orthographicSize = cam.camera.orthographicSize - 0.1f;
			}else{
                                // The load repeats every frame after one second until scene 4
                                // replaces this one.
                                Application.LoadLevel(4);
			}
		}		
	}

	void SelectLevel(int d){
		// Once a door is chosen, further calls are ignored; codes 0 and 1 load scenes 1 and 2
		// directly.
		if(!clicked){
			if(d == 0){
                                Application.LoadLevel(1);
				
			}
			if(d == 1){
                                Application.LoadLevel(2);
			}
			// Each door code checks its own level key, and a zero value, shown with spriteDoor[0],
			// leaves the request ignored. The code is stored as "currentLevel", which PuzzleScreen
			// reads later.
			if(d == 11){

				if(PlayerPrefs.GetInt("level1-1") != 0){
					door = 1;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",11);
				}
			}
			if(d == 12){
				if(PlayerPrefs.GetInt("level1-2") != 0){
					door = 2;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",12);
				}
				
			}
			if(d == 13){
				if(PlayerPrefs.GetInt("level1-3") != 0){
					door = 3;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",13);
				}
			}
			if(d == 14){
				if(PlayerPrefs.GetInt("level1-4") != 0){
					door = 4;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",14);
				}
				
			}
			if(d == 15){
				if(PlayerPrefs.GetInt("level1-5") != 0){
					door = 5;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",15);
				}
			}
			if(d == 16){
				if(PlayerPrefs.GetInt("level1-6") != 0){
					door = 6;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",16);
				}
				
			}
			if(d == 17){
				if(PlayerPrefs.GetInt("level1-7") != 0){
					door = 7;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",17);
				}
			}
			if(d == 18){
				if(PlayerPrefs.GetInt("level1-8") != 0){
					door = 8;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",18);
				}
				
			}
			if(d == 21){
				if(PlayerPrefs.GetInt("level2-1") != 0){
					door = 1;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",21);
				}
			}
			if(d == 22){
				if(PlayerPrefs.GetInt("level2-2") != 0){
					door = 2;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",22);
				}
				
			}
			if(d == 23){
				if(PlayerPrefs.GetInt("level2-3") != 0){
					door = 3;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",23);
				}
			}
			if(d == 24){
				if(PlayerPrefs.GetInt("level2-4") != 0){
					door = 4;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",24);
				}
				
			}
			if(d == 25){
				if(PlayerPrefs.GetInt("level2-5") != 0){
					door = 5;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",25);
				}
			}
			if(d == 26){
				if(PlayerPrefs.GetInt("level2-6") != 0){
					door = 6;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",26);
				}
				
			}
			if(d == 27){
				if(PlayerPrefs.GetInt("level2-7") != 0){
					door = 7;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",27);
				}
			}
			if(d == 28){
				if(PlayerPrefs.GetInt("level2-8") != 0){
					door = 8;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",28);
				}
				
			}
			if(d == 31){
				if(PlayerPrefs.GetInt("level3-1") != 0){
					door = 1;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",31);
				}
			}
			if(d == 32){
				if(PlayerPrefs.GetInt("level3-2") != 0){
					door = 2;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",32);
				}
				
			}
			if(d == 33){
				if(PlayerPrefs.GetInt("level3-3") != 0){
					door = 3;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",33);
				}
			}
			if(d == 34){
				if(PlayerPrefs.GetInt("level3-4") != 0){
					door = 4;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",34);
				}
				
			}
			if(d == 35){
				if(PlayerPrefs.GetInt("level3-5") != 0){
					door = 5;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",35);
				}
			}
			if(d == 36){
				if(PlayerPrefs.GetInt("level3-6") != 0){
					door = 6;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",36);
				}
				
			}
			if(d == 37){
				if(PlayerPrefs.GetInt("level3-7") != 0){
					door = 7;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",37);
				}
			}
			if(d == 38){
				if(PlayerPrefs.GetInt("level3-8") != 0){
					door = 8;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",38);
				}
				
			}
			if(d == 41){
				if(PlayerPrefs.GetInt("level4-1") != 0){
					door = 1;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",41);
				}
			}
			if(d == 42){
				if(PlayerPrefs.GetInt("level4-2") != 0){
					door = 2;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",42);
				}
				
			}
			if(d == 43){
				if(PlayerPrefs.GetInt("level4-3") != 0){
					door = 3;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",43);
				}
			}
			if(d == 44){
				if(PlayerPrefs.GetInt("level4-4") != 0){
					door = 4;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",44);
				}
				
			}
			if(d == 45){
				if(PlayerPrefs.GetInt("level4-5") != 0){
					door = 5;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",45);
				}
			}
			if(d == 46){
				if(PlayerPrefs.GetInt("level4-6") != 0){
					door = 6;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",46);
				}
				
			}
			if(d == 47){
				if(PlayerPrefs.GetInt("level4-7") != 0){
					door = 7;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",47);
				}
			}
			// Codes with no matching branch, such as 19 or 50, do nothing.
			if(d == 48){
				if(PlayerPrefs.GetInt("level4-8") != 0){
					door = 8;
					clicked = true;
					PlayerPrefs.SetInt("currentLevel",48);
				}
				
			}
		}
	}	

	public void Zoom(){

	}


}
