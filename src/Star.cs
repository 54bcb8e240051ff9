using UnityEngine;

public class Star : MonoBehaviour
{
    private bool taked = false;

    // Use this for initialization
    void Start ()
    {
	
    }

    // Update is called once per frame
    void Update ()
    {
        if (taked) {
            transform.Rotate (Vector3.forward * 20);
        }
    }

    private void OnTriggerEnter2D (Collider2D colisor)
    {
        if (colisor.gameObject.tag == "Player") {
            gameObject.audio.Play ();
            taked = true;
            Destroy (gameObject, 0.5f);
        }
    }

}
