/*
 * Keeps a fully opaque overlay on the camera's x position, waits one second, lowers its material
 * alpha, and destroys it at three seconds.
 */
using UnityEngine; 

public class ScreenFade : MonoBehaviour {
     private Vector3 newPosition;
     private Transform cam;
     private float interval;
     private float fade;
     
     // Use this for initialization
	void Start () {     
          cam = GameObject.FindGameObjectWithTag("MainCamera").transform;
          fade = 1;
	}
     
     // Update is called once per frame
     void Update () {     
          newPosition = new Vector3(cam.position.x, transform.position.y, transform.position.z );
          // Lerp clamps t to 1, so once Time.time reaches one second, the overlay snaps to the
          // camera's x every frame.
          transform.position = Vector3.Lerp(transform.position, newPosition, Time.time);
          interval += Time.deltaTime;
          if(interval < 1){
               
          }else if(interval > 1 && interval < 3){
               // Alpha falls by 0.6 per second and reaches zero about 1.67 seconds into the fade,
               // before the destroy at three seconds.
               fade -= 0.01f * 60 * Time.deltaTime;
               gameObject.renderer.material.color = new Color(1, 1, 1, fade);
          }else{
               Destroy(gameObject);
          }
     }
}
