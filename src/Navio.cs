/*
 * Fires a ship's cannon volley every attackInterval seconds. Each volley picks one of four cannons
 * at random. That cannon gets Atirar with 2 and then 1, the other three get Atirar with 2, and one
 * bala is spawned at a spawn point. Each cannon object needs a handler for the Atirar message,
 * because SendMessage otherwise logs an error.
 */
using UnityEngine;

public class Navio : MonoBehaviour 
{
	public GameObject gera1;
	public GameObject gera2;
	public GameObject gera3;
	public GameObject canhao1;
	public GameObject canhao2;
	public GameObject canhao3;
	public GameObject canhao4;
	public GameObject fumaca;
	public GameObject bala;
	/// <summary>
	/// Seconds since the last volley. It is set back to zero after each volley, so any time past
	/// the interval is dropped.
	/// </summary>
	private float intervalCount;
	public float attackInterval;
	private int bomba;
	private int bomba2;
	private Vector2 explosionPosition;
	private Vector2 bombaPosition;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		intervalCount += Time.deltaTime;
		if(intervalCount >= attackInterval)
		{
			// The integer Random.Range excludes its upper bound, so this gives 1 to 4, one value
			// for each cannon branch.
			bomba = Random.Range(1, 5);
			if(bomba == 1)
			{
				canhao1.SendMessage("Atirar", 2);
				canhao1.SendMessage("Atirar", 1);
				canhao2.SendMessage("Atirar", 2);
				canhao3.SendMessage("Atirar", 2);
				canhao4.SendMessage("Atirar", 2);
				bombaPosition = new Vector2(gera1.transform.position.x, gera1.transform.position.y);
				// The bullet is spawned with the ship's rotation.
				Instantiate(bala, bombaPosition, transform.rotation);
				bomba2 = 1;
			}
			else if(bomba == 2)
			{
				canhao2.SendMessage("Atirar", 2);
				canhao2.SendMessage("Atirar", 1);
				canhao1.SendMessage("Atirar", 2);
				canhao3.SendMessage("Atirar", 2);
				canhao4.SendMessage("Atirar", 2);
				bombaPosition = new Vector2(gera2.transform.position.x, gera2.transform.position.y);
				Instantiate(bala, bombaPosition, transform.rotation);
				bomba2 = 2;
			}
			else if(bomba == 3)
			{
				canhao3.SendMessage("Atirar", 2);
				canhao3.SendMessage("Atirar", 1);
				canhao2.SendMessage("Atirar", 2);
				canhao1.SendMessage("Atirar", 2);
				canhao4.SendMessage("Atirar", 2);
				bombaPosition = new Vector2(gera3.transform.position.x, gera3.transform.position.y);
				Instantiate(bala, bombaPosition, transform.rotation);
				bomba2 = 3;
			}
			else
			{
				canhao4.SendMessage("Atirar", 2);
				canhao4.SendMessage("Atirar", 1);
				canhao2.SendMessage("Atirar", 2);
				canhao3.SendMessage("Atirar", 2);
				canhao1.SendMessage("Atirar", 2);
				bombaPosition = new Vector2(gera3.transform.position.x, gera3.transform.position.y);
				Instantiate(bala, bombaPosition, transform.rotation);
				bomba2 = 4;
			}
			intervalCount = 0;
		}
	}
}
