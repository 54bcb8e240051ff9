/*
 * Spins the object about Z by speed degrees every frame, counterclockwise when mudaGiro is true
 * and clockwise otherwise, and holds still while paused.
 */
using UnityEngine;

public class StarPlatform : MonoBehaviour
{
    public float speed;
    public bool mudaGiro;

    private bool inPause = false;

    // Use this for initialization
    void Start ()
    {
	
    }

    // Update is called once per frame
    void Update ()
    {
        if (inPause) {
            transform.Rotate (Vector3.forward * 0);
        } else if (mudaGiro) {
            transform.Rotate (Vector3.forward * speed);
        } else {
            transform.Rotate (Vector3.forward * -speed);
        }
    }

    private void OnPauseGame (int p)
    {
        // Only p == 1 pauses; any other value resumes.
        if (p == 1) {
            inPause = true;
        } else {
            inPause = false;
        }
    }
}
