/*
 * Spins this object about its up axis by speed degrees every frame; when a collider tagged
 * "Player" enters its 2D trigger, it sets the "PuzzleTaked" animator flag, plays its audio and
 * destroys itself after half a second.
 */
using UnityEngine; 

public class Puzzle : MonoBehaviour {

    public float speed;   
    Animator animator;

    // Use this for initialization
    void Start () {
        animator = GetComponent<Animator>();
    }
    
    // Update is called once per frame
    void Update () {
        transform.Rotate(Vector3.up *-speed);
    }

    void OnTriggerEnter2D(Collider2D colisor){
        if(colisor.gameObject.tag == "Player"){
            animator.SetBool("PuzzleTaked", true);
            gameObject.audio.Play();
            Destroy(gameObject, 0.5f);

        }
    }
}
