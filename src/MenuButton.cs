/*
 * On click, moves screen to the origin for buttons 1 and 2, 20 units up for 3 and 20 units down
 * for 4; any other value does nothing.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour {

	public GameObject screen;
	public int button;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnMouseDown () {

		if (button == 1) {
			screen.transform.position = new Vector2(0, 0);
			Debug.Log("1");
		}

		if (button == 2) {
			screen.transform.position = new Vector2(0, 0);
			Debug.Log("2");
		}

		if (button == 3) {
			screen.transform.position = new Vector2(0, 20);
			Debug.Log("3");
		}

		if (button == 4) {
			screen.transform.position = new Vector2(0, -20);
			Debug.Log("4");
		}

	}
}
