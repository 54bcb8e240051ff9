/*
 * Lets the player pick a dream world on the world-select screen. Each frame it runs a 0.6-second
 * unblock timer, slides the worlds while a move is active, and raycasts new touches while no dream
 * screen is open. A tapped world shows its screen only if it is unlocked: world 0 always opens,
 * and the others need their first level saved as nonzero in PlayerPrefs. SelectDW loads a scene by
 * build index for codes 0 to 4. For codes 11, 21, 31 and 41 it moves the matching screen away and
 * starts the timer that clears inScreen.
 */
using UnityEngine;

public class SelectDreamWorld : MonoBehaviour {
	
	public GameObject[] dreamWorld;			//gameobjects do sonho
	public GameObject[] dreamScreen;		//gameobjects telas dos sonhos
	public float speed;						//velocidade dos movimentos dos sonhos
	public float time;						//o tempo que leva para mudar de sonho
	
	private int buttonClicked = 0;
	/// <summary>
	/// Seconds elapsed in the current slide, shared by both directions and reset to 0 when the
	/// slide ends.
	/// </summary>
	private float intervalCount = 0;
	/// <summary>
	/// Seconds since a screen was sent away; inScreen is cleared once this passes 0.6.
	/// </summary>
	private float intervalCount2 = 0;
	/// <summary>
	/// True while a slide runs, so new axis or button input is ignored until it finishes.
	/// </summary>
	private bool IsSeta = false;
	private bool IsSetaDireita = false;
	private bool IsSetaEsquerda = false;
	private bool btEsquerda = false;
	private bool btDireita = false;
	/// <summary>
	/// True while a dream screen sits at the origin; taps on the worlds are ignored then.
	/// </summary>
	private bool inScreen = false;
	private bool inContagem = false;
	
	public GUITexture ButtonLeft;
	public GUITexture ButtonRight;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The timer runs before touch handling, so a screen closed 0.6 s earlier unblocks taps in
		// this same frame.
		ContagemEntreScreens();
		Motion();
		if (!inScreen) {
			for(int i = 0; i < Input.touchCount; i++){
				
				RaycastHit2D hit;
				
				Touch t = Input.GetTouch(i);
				if(t.phase == TouchPhase.Began){
					// A zero-direction raycast only finds the 2D collider under the touch point.
					hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position), Vector2.zero);
					if(hit){
						if(hit.transform.gameObject == dreamWorld[0]){
							Debug.Log(hit.transform.gameObject.name);
							dreamScreen[0].transform.position = new Vector2(0,0);
							inScreen = true;
						}
						// PlayerPrefs.GetInt gives 0 for a missing key, so this world stays locked
						// until "level2-1" is saved as nonzero.
						if((PlayerPrefs.GetInt("level2-1") != 0) && (hit.transform.gameObject == dreamWorld[1])){
							Debug.Log(hit.transform.gameObject.name);
							dreamScreen[1].transform.position = new Vector2(0,0);
							inScreen = true;
						}
						if((PlayerPrefs.GetInt("level3-1")!= 0) && (hit.transform.gameObject == dreamWorld[2])){
							Debug.Log(hit.transform.gameObject.name);

							dreamScreen[2].transform.position = new Vector2(0,0);
							inScreen = true;
						}
						if((PlayerPrefs.GetInt("level4-1")!= 0) && (hit.transform.gameObject == dreamWorld[3])){
							Debug.Log(hit.transform.gameObject.name);
							dreamScreen[3].transform.position = new Vector2(0,0);
							inScreen = true;
						}
					}
				}
			}
		}
	}
	
	private void Motion(){

		if(IsSetaDireita){
			
			intervalCount += Time.deltaTime;
			
			// Example: time 0.5 and speed 10 shift both worlds about 5 units left before the flags
			// clear.
			if(intervalCount <= time){
				dreamWorld[0].transform.Translate(Vector2.right * -speed * Time.deltaTime);
				dreamWorld[1].transform.Translate(Vector2.right * -speed * Time.deltaTime);
			}else{
				// Clearing the button flags here also drops any button press made during the
				// slide.
				intervalCount = 0;
				IsSeta = false;
				IsSetaEsquerda = false;
				IsSetaDireita = false;
				btDireita = false;
				btEsquerda = false;
			}
		}
		
		if(IsSetaEsquerda){
			
			intervalCount += Time.deltaTime;
			
			if(intervalCount <= time){
				dreamWorld[0].transform.Translate(Vector2.right * speed * Time.deltaTime);
				dreamWorld[1].transform.Translate(Vector2.right * speed * Time.deltaTime);
			}else{
				intervalCount = 0;
				IsSeta = false;
				IsSetaEsquerda = false;
				IsSetaDireita = false;
				btDireita = false;
				btEsquerda = false;
			}
		}
		
		if(!IsSeta){
				if(Input.GetAxis("Horizontal") < 0 || btDireita){
				
					IsSetaDireita = true;
					IsSetaEsquerda = false;
					IsSeta = true;
					btDireita = false;
					buttonClicked = 0;
				}
				
				if(Input.GetAxis("Horizontal") > 0  || btEsquerda){
					
					IsSetaEsquerda = true;
					IsSetaDireita = false;
					IsSeta = true;
					btEsquerda = false;
					buttonClicked = 0;
				}
		}
		
	}

	/// <summary>
	/// b = 1 requests the IsSetaEsquerda move, b = 2 the IsSetaDireita move, and any other value
	/// clears both. Motion acts on the request once no slide is running.
	/// </summary>
	private void ButtonClicked(int b){
		buttonClicked = b;
		btEsquerda = b == 1;
		btDireita = b == 2;
	}
	
	private void SelectDW(int d){
		if(d == 0){
			Application.LoadLevel(1);
		}
		if(d == 1){
			Application.LoadLevel(3);
		}
		if(d == 2){
			Application.LoadLevel(13);
		}
		if(d == 3){
			Application.LoadLevel(22);
		}
		if(d == 4){
			Application.LoadLevel(31);
		}
		if(d == 11){
			dreamScreen[0].transform.position = new Vector2(-40,0);
			inContagem = true;
			// This call only adds the current frame's deltaTime; the rest of the 0.6 s accumulates
			// through Update.
			ContagemEntreScreens();
		}
		if(d == 21){
			dreamScreen[1].transform.position = new Vector2(40,0);
			inContagem = true;
			ContagemEntreScreens();
		}
		if(d == 31){
			dreamScreen[2].transform.position = new Vector2(0,20);
			inContagem = true;
			ContagemEntreScreens();
		}
		if(d == 41){
			dreamScreen[3].transform.position = new Vector2(0,-20);
			inContagem = true;
			ContagemEntreScreens();
		}
	}
	
	private void ContagemEntreScreens(){
		if(inContagem){
			intervalCount2 += Time.deltaTime;
			if(intervalCount2 > 0.6f){
				Debug.Log("incontagem");
				inScreen = false;
				inContagem = false;
				intervalCount2 = 0;
			}
		}
	}
}
