/*
 * Starts the van stage when the player reaches pickPoint within 0.5 units on x and z. It hands
 * over to car controls, reveals the opponent van, the van controls and the brake controls, and
 * deactivates the TouchPad control. The static check_point keeps this from repeating until Start
 * runs again.
 */
using UnityEngine;

public class lvl_12_point_1 : MonoBehaviour {


	private float x_Axis;
	private float z_Axis;
	
	public Transform player; 
	
	public GameObject pickPoint;
	public GameObject point;
	public GameObject oponent_van;
	public GameObject van_controles;
	public GameObject brake_controls;

	public int buttonCounter;
	public int player_find;
	
	public static bool check_point;
	
	

	public level_manager lm = new level_manager ();
	

	void Start () {
		player_find = 0;
		check_point = false;
	}
	
	
	void Update () {
		
		if (player_find == 0) 
		{
			player = GameObject.FindWithTag("Player").transform;
			player_find = 1;
		}
		
		// These offsets are pickPoint minus player, so the test below is symmetric around
		// pickPoint.
		x_Axis = pickPoint.transform.position.x - player.transform.position.x;
		z_Axis = pickPoint.transform.position.z - player.transform.position.z;
		
		if( x_Axis < 0.5f && x_Axis > - 0.5f)
		{
			if( z_Axis < 0.5f && z_Axis > - 0.5f)
			{
				
				if( buttonCounter == 0 && !check_point)
				{
					point.SetActive(false);
					lm.lvl_3_car_controls_ON();
					
					check_point = true;

					van_controles.SetActive(true);
					oponent_van.SetActive(true);
					brake_controls.SetActive (true);
					
					// Deactivates the input control named TouchPad so that it no longer drives the
					// player once the car controls take over.
					ETCInput.SetControlActivated("TouchPad", false); 

					// Clears the shared level 12 flag on on_off_icon_frm_map as soon as the
					// checkpoint is reached.
					on_off_icon_frm_map.lvl12_bool = false;
					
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
