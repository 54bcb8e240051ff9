using UnityEngine; 

public class QuitButton : MonoBehaviour {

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
        PlayerPrefs.SetInt("Ads", 0);
        PlayerPrefs.Save();
        Application.Quit();
    }
	

}
