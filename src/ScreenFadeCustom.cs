/*
 * Fades an overlay from opaque to clear between tempo1 and tempo2 seconds. After that it either
 * destroys the overlay or, when isUltimo is set, loads the scene picked by the inicio,
 * finalNormal, finalEspecial and creditos flags, with inicio going through CheckBonus.
 */
using UnityEngine; 

public class ScreenFadeCustom : MonoBehaviour {
     private Vector3 newPosition;
     private Transform cam;
     private float interval;
     private float fade;
     public float tempo1;
    public float tempo2;
    public bool isUltimo;
    public bool finalNormal;
    public bool finalEspecial;
    public bool inicio;
    public bool creditos;
     // Use this for initialization
	void Start () {     
          fade = 1;
	}
     
     // Update is called once per frame
     void Update () {    
          
          interval += Time.deltaTime;
          if(interval < tempo1){
               
          }else if(interval > tempo1 && interval < tempo2){
               // Dividing by the window length makes alpha drop by one over the whole window; for
               // example, tempo1 1 and tempo2 3 give 0.5 per second.
               fade -= Time.deltaTime / (tempo2 - tempo1);
               gameObject.renderer.material.color = new Color(1, 1, 1, fade);
          }else{
            // The object is not destroyed in this branch, so these loads are issued again every
            // frame until the scene changes.
            if(isUltimo){
                if(inicio){
                    CheckBonus();
                }
                if(finalNormal){
                    Application.LoadLevel(50);
                }
                if(finalEspecial){
                    Application.LoadLevel(50);
                }
                if(creditos){
                   Application.LoadLevel(1);
                }
            }else{
               Destroy(gameObject);
            }
          }
     }

     public void CheckBonus(){
        int counter = 0;
        int[] levels = new int[8];
        levels[0] = PlayerPrefs.GetInt("level1-1");
        levels[1] = PlayerPrefs.GetInt("level1-2");
        levels[2] = PlayerPrefs.GetInt("level1-3");
        levels[3] = PlayerPrefs.GetInt("level1-4");
        levels[4] = PlayerPrefs.GetInt("level1-5");
        levels[5] = PlayerPrefs.GetInt("level1-6");
        levels[6] = PlayerPrefs.GetInt("level1-7");
        levels[7] = PlayerPrefs.GetInt("level1-8");
    
            

        // Counts the world-1 levels whose stored value is not 0, 1 or 2, the same values
        // SelectDreamLevel adds to its puzzles count. All eight must qualify to load scene 45;
        // otherwise scene 41 loads.
        for(int i = 0; i < 8; i++){
            if(levels[i] == 0){
               
            }else if(levels[i] == 1){
               
            }else if(levels[i] == 2){
               
            }else if(levels[i] == 3){
                counter++;
            }else{
                counter++;
            }
            
        }

        if(counter >= 8 ){
            Application.LoadLevel(45);
        }else{
            Application.LoadLevel(41);
        }
    }
}
