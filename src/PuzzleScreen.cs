/*
 * Waits five seconds, then loads a build-index scene chosen from world, isCompleted, the saved
 * "currentLevel" value and isFirstLevel. interval is never reset, so after the delay the same load
 * is issued every frame until the new scene takes over.
 */
using UnityEngine; 

public class PuzzleScreen : MonoBehaviour {

    public int world;
    public bool isCompleted;
    float interval;
    public bool isFirstLevel;

    // Use this for initialization
    void Start () {
        
    }
    
    // Update is called once per frame
    void Update () {
        interval += Time.deltaTime;
        // interval starts at zero and gains Time.deltaTime each frame, so this fires on the first
        // frame at or after five seconds.
        if(interval >= 5f){
            // When not completed, world 1 loads 5, world 2 loads 14, world 3 loads 23, and any
            // other world number falls through to 32.
            if(!isCompleted){
                if(world == 1){
                    Application.LoadLevel(5);
                }else if(world == 2){
                    Application.LoadLevel(14);
                }else if(world == 3){
                    Application.LoadLevel(23);
                }else{
                    Application.LoadLevel(32);
                }
                
            }else{
                
                if(world == 1){
                    
                    // "currentLevel" holds world times ten plus the door number, as
                    // SelectDreamLevel writes it, so 11, 21, 31 and 41 mark each world's first
                    // door. Example: world 2, completed, currentLevel 21 and isFirstLevel false
                    // loads 14; any other currentLevel loads 13.
                    if(PlayerPrefs.GetInt("currentLevel") == 11){
                        if(isFirstLevel){
                            Application.LoadLevel(3);
                        }else{
                            Application.LoadLevel(5);
                        }
                    }else{
                        Application.LoadLevel(3);
                    }
                }else if(world == 2){
                    if(PlayerPrefs.GetInt("currentLevel") == 21){
                        if(isFirstLevel){
                            Application.LoadLevel(13);
                        }else{
                            Application.LoadLevel(14);
                        }
                    }else{
                        Application.LoadLevel(13);
                    }
                }else if(world == 3){
                    if(PlayerPrefs.GetInt("currentLevel") == 31){
                        if(isFirstLevel){
                            Application.LoadLevel(22);
                        }else{
                            Application.LoadLevel(23);
                        }
                    }else{
                        Application.LoadLevel(22);
                    }
                }else{
                    if(PlayerPrefs.GetInt("currentLevel") == 41){
                        if(isFirstLevel){
                            Application.LoadLevel(31);
                        }else{
                            Application.LoadLevel(32);
                        }
                    }else{
                        Application.LoadLevel(31);
                    }
                }
            }
        }
    }
}
