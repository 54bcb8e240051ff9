/*
 * Timer that moves tela2 to the origin after five seconds and tela3 after five more. Each later
 * timer starts counting only once the one before it has run out.
 */
using UnityEngine;

public class GeradorTelas : MonoBehaviour {
	
	public GameObject tela2;
	public GameObject tela3;
	private float interval;
	private float interval2;
	private float interval3;

	void Start () {
	
	}

	void Update () {
		interval += Time.deltaTime;

		if (interval >= 5) {
						tela2.transform.position = new Vector2 (0, 0);
				
						interval2 += Time.deltaTime;
						if (interval2 >= 5) {
								tela3.transform.position = new Vector2 (0, 0);
						
								interval3 += Time.deltaTime;
								if(interval3 >= 5)
								{
									tela3.transform.position = new Vector2 (0, 0);
								}
						}
				}
	
	}
}
