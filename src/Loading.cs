/*
 * Loading screen that waits six seconds, then reads the saved currentLevel and loads the matching
 * scene. Stage codes are the world times ten plus the stage. The first stage of worlds 2 to 4 goes
 * through a bonus check, which loads a bonus scene only when all eight of that world's level keys
 * qualify.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

	private float interval;

	void Start () {
	
	}

	void Update () {

		// interval is never reset, so after six seconds this branch runs on every frame until the
		// new scene replaces this one.
		interval += Time.deltaTime;
		


		// Codes with no branch, such as 0 when currentLevel was never saved, load nothing and
		// leave this screen waiting.
		if (interval >= 6) {

			// Each world uses a fixed offset: codes 12 to 18 load scenes 6 to 12 (code minus 6),
			// 22 to 28 load 15 to 21 (minus 7), 32 to 38 load 24 to 30 (minus 8), and 42 to 48
			// load 33 to 39 (minus 9). Code 11 alone maps to scene 40.
			if(PlayerPrefs.GetInt("currentLevel") == 11){
				Application.LoadLevel(40);
			}

			if(PlayerPrefs.GetInt("currentLevel") == 12){
				Application.LoadLevel(6);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 13){
				Application.LoadLevel(7);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 14){
				Application.LoadLevel(8);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 15){
				Application.LoadLevel(9);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 16){
				Application.LoadLevel(10);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 17){
				Application.LoadLevel(11);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 18){
				Application.LoadLevel(12);
			}
			
			// Code 21 has no fixed scene; CheckBonus2 picks it from the level2-1 to level2-8 keys.
			if(PlayerPrefs.GetInt("currentLevel") == 21){
				CheckBonus2();
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 22){
				Application.LoadLevel(15);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 23){
				Application.LoadLevel(16);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 24){
				Application.LoadLevel(17);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 25){
				Application.LoadLevel(18);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 26){
				Application.LoadLevel(19);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 27){
				Application.LoadLevel(20);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 28){
				Application.LoadLevel(21);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 31){
				CheckBonus3();
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 32){
				Application.LoadLevel(24);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 33){
				Application.LoadLevel(25);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 34){
				Application.LoadLevel(26);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 35){
				Application.LoadLevel(27);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 36){
				Application.LoadLevel(28);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 37){
				Application.LoadLevel(29);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 38){
				Application.LoadLevel(30);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 41){
				CheckBonus4();
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 42){
				Application.LoadLevel(33);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 43){
				Application.LoadLevel(34);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 44){
				Application.LoadLevel(35);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 45){
				Application.LoadLevel(36);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 46){
				Application.LoadLevel(37);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 47){
				Application.LoadLevel(38);
			}
			
			if(PlayerPrefs.GetInt("currentLevel") == 48){
				Application.LoadLevel(39);
			}

		}
	}
	
	/// <summary>
	/// Counts how many of the eight level2 keys hold a value other than 0, 1 or 2; if all eight do,
	/// scene 46 loads, otherwise scene 42.
	/// </summary>
	public void CheckBonus2() {

		int doneBonus = 0;
		int[] levels = new int[8];
		
		levels [0] = PlayerPrefs.GetInt ("level2-1");
		levels [1] = PlayerPrefs.GetInt ("level2-2");
		levels [2] = PlayerPrefs.GetInt ("level2-3");
		levels [3] = PlayerPrefs.GetInt ("level2-4");
		levels [4] = PlayerPrefs.GetInt ("level2-5");
		levels [5] = PlayerPrefs.GetInt ("level2-6");
		levels [6] = PlayerPrefs.GetInt ("level2-7");
		levels [7] = PlayerPrefs.GetInt ("level2-8");
		
		// Example: saved values 3,3,3,3,3,3,3,2 give doneBonus 7, so scene 42 loads; a missing key
		// reads as 0 and never counts.
		for(int i = 0; i <  8; i++) {
			if (levels [i] == 0) {
				
			} else if (levels [i] == 1) {
				
			} else if (levels [i] == 2) {
				
			} else if (levels [i] == 3) {
				doneBonus += 1;
			} else {
				doneBonus += 1;
			}
			
		}
		
		if (doneBonus >= 8) {
			Application.LoadLevel(46);
		} else {
			Application.LoadLevel(42);
		}
		
	}

	/// <summary>
	/// Same count over the level3 keys: scene 47 loads when all eight qualify, otherwise scene 43.
	/// </summary>
	public void CheckBonus3() {
		
		int doneBonus = 0;
		int[] levels = new int[8];
		
		levels [0] = PlayerPrefs.GetInt ("level3-1");
		levels [1] = PlayerPrefs.GetInt ("level3-2");
		levels [2] = PlayerPrefs.GetInt ("level3-3");
		levels [3] = PlayerPrefs.GetInt ("level3-4");
		levels [4] = PlayerPrefs.GetInt ("level3-5");
		levels [5] = PlayerPrefs.GetInt ("level3-6");
		levels [6] = PlayerPrefs.GetInt ("level3-7");
		levels [7] = PlayerPrefs.GetInt ("level3-8");
		
		for(int i = 0; i <  8; i++) {
			if (levels [i] == 0) {
				
			} else if (levels [i] == 1) {
				
			} else if (levels [i] == 2) {
				
			} else if (levels [i] == 3) {
				doneBonus += 1;
			} else {
				doneBonus += 1;
			}
			
		}
		
		if (doneBonus >= 8) {
			Application.LoadLevel(47);
		} else {
			Application.LoadLevel(43);
		}
		
	}

	/// <summary>
	/// Same count over the level4 keys: scene 48 loads when all eight qualify, otherwise scene 44.
	/// </summary>
	public void CheckBonus4() {
		
		int doneBonus = 0;
		int[] levels = new int[8];
		
		levels [0] = PlayerPrefs.GetInt ("level4-1");
		levels [1] = PlayerPrefs.GetInt ("level4-2");
		levels [2] = PlayerPrefs.GetInt ("level4-3");
		levels [3] = PlayerPrefs.GetInt ("level4-4");
		levels [4] = PlayerPrefs.GetInt ("level4-5");
		levels [5] = PlayerPrefs.GetInt ("level4-6");
		levels [6] = PlayerPrefs.GetInt ("level4-7");
		levels [7] = PlayerPrefs.GetInt ("level4-8");
		
		for(int i = 0; i <  8; i++) {
			if (levels [i] == 0) {
				
			} else if (levels [i] == 1) {
				
			} else if (levels [i] == 2) {
				
			} else if (levels [i] == 3) {
				doneBonus += 1;
			} else {
				doneBonus += 1;
			}
			
		}
		
		if (doneBonus >= 8) {
			Application.LoadLevel(48);
		} else {
			Application.LoadLevel(44);
		}
		
	}
}
