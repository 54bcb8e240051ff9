using UnityEngine; 

public class RespawnObject : MonoBehaviour {

    public GameObject objeto;
    public float respawnTime;
    float elapsedTime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        elapsedTime += Time.deltaTime;
        if (elapsedTime >= respawnTime){
            Instantiate(objeto, transform.position, objeto.transform.rotation);
            elapsedTime = 0;
        }
	}
}
