/*
 * Gives a fish enemy a random tint at start. It swims only while the player is within
 * attackDistance horizontally.
 */
using UnityEngine;

public class Peixe : MonoBehaviour {
	
	public float speed;
	public float attackDistance;
	private int colorPeixe;
	public GameObject player;
	private Animator animator;
	
	// Use this for initialization
	void Start () 
	{
		animator = GetComponent<Animator>();
		
		// The integer range gives 1 to 4. The fourth case uses a fixed RGB color.
		colorPeixe = Random.Range(1,5);
		if(colorPeixe == 1)
		{
			GetComponent<SpriteRenderer>().color = Color.yellow;
		}
		else if(colorPeixe == 2)
		{
			GetComponent<SpriteRenderer>().color = Color.green;
		}
		else if(colorPeixe == 3)
		{
			GetComponent<SpriteRenderer>().color = Color.magenta;
		}
		else
		{
			GetComponent<SpriteRenderer>().color = new Color32(242, 148, 0, 255);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Always facing 180 degrees about y means moving along the local right axis takes the fish
		// toward world left.
		transform.eulerAngles = new Vector2(0f, 180f);
		
		float distance = player.transform.position.x - transform.position.x;
		// Only the horizontal gap counts. For example, with attackDistance 5, a player 4 units to
		// either side starts the swim and one 6 units away does not.
		if(Mathf.Abs(distance) <= attackDistance)
		{
			transform.Translate(Vector2.right * speed * Time.deltaTime);
		}
	}
}
