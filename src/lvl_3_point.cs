/*
 * Switches the player to car controls once they come within 0.5 units of pickPoint on x and z. The
 * switch happens only once per scene start, because the static check_point is reset in Start.
 */
using UnityEngine;

public class lvl_3_point : MonoBehaviour {

	private float x_Axis;
	private float z_Axis;
	public Transform player; 
	public GameObject pickPoint;
	public GameObject point;
	public int buttonCounter;
	public int player_find;
	
	public static bool check_point;
	public level_manager lm = new level_manager ();
	

	void Start () {
		// Restores normal game speed in case a previous screen left time scaled or paused.
		Time.timeScale = 1.0f;
		player_find = 0;
		check_point = false;
	}
	

	void Update () {
	
		if (player_find == 0) 
		{
			player = GameObject.FindWithTag("Player").transform;
			player_find = 1;
		}
		
		x_Axis = pickPoint.transform.position.x - player.transform.position.x;
		z_Axis = pickPoint.transform.position.z - player.transform.position.z;
		
		if( x_Axis < 0.5f && x_Axis > - 0.5f)
		{
			if( z_Axis < 0.5f && z_Axis > - 0.5f)
			{
				
				// buttonCounter must be 0 as well, since nothing in this class changes it.
				if( buttonCounter == 0 && !check_point)
				{
					point.SetActive(false);
					lm.lvl_3_car_controls_ON();
					check_point = true;
					ETCInput.SetControlActivated("TouchPad", false); 
					
				}
				
				else
				{
					
				}
			}
			else
			{
				
			}
		}
		else
		{
			
		}
	
	}


	

}
