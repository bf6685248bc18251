/*
 * Ends the level on trigger contact. A collider tagged Player shows pic_on and clears the level
 * after six seconds, while one tagged AI shows pic_2_on and fails it after six seconds. Both cases
 * freeze the player found by tag in Update, not the colliding object.
 */
using UnityEngine;

public class lvl_12_final_line : MonoBehaviour {

	public Transform player;
	
	public int player_find;
	
	public GameObject pic_on;
	public GameObject pic_2_on;
	public GameObject point;
	
	
	public level_manager lm = new level_manager ();
	

	void Start () {
	
		player_find = 0;
	
	}
	

	void Update () {
	
		if(player_find == 0)
		{
			player = GameObject.FindWithTag("Player").transform;
			player_find = 1;
		}
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		//checks level success by location
		if(col.gameObject.tag == "Player")
		{
			// Freezes the tagged player, who stays frozen until lvl_clear releases them.
			player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
			
			point.SetActive(false);
			
			pic_on.SetActive(true);
			
			
			Invoke("lvl_clear", 6.0f);

		}
		
		//checks level failure by location
		if(col.gameObject.tag == "AI")
		{
			
			// The AI case freezes the player as well, but only lvl_clear ever resets the
			// constraints.
			player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
			pic_2_on.SetActive(true);
			
			
			Invoke("lvl_fail", 6.0f);	
			

		}
	}
	
	public void lvl_fail()
	{
		lm.onclick_fail();
	}
	
	
	public void lvl_clear()
	{
		pic_on.SetActive(false);
		
		player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		lm.onclick_clear();
	}
}
