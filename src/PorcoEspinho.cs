using UnityEngine; 

public class PorcoEspinho : MonoBehaviour {

    public float jumpPower;
    public float timeToKillObject;
    private float positionY;



    // Use this for initialization
    void Start () {      
        Destroy(gameObject, timeToKillObject);
        rigidbody2D.AddForce(transform.up * jumpPower);
        positionY = transform.position.y;
    }
    
    // Update is called once per frame
    void Update () {
        if(positionY > transform.position.y){
        }
        positionY = transform.position.y;
    }

}
