using UnityEngine;

public class Canhao : MonoBehaviour {

	private Animator animator;
	AudioSource source;
	
	// Use this for initialization
	void Start () {
		animator = gameObject.transform.GetComponent<Animator> ();
		source = GetComponent<AudioSource> ();
			}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void Atirar(int a){
		
		if(a == 1){
			animator.SetBool("Atirou", true);
			gameObject.audio.Play ();
					
		}else{
			animator.SetBool("Atirou", false);
		}
	}	
}
