/*
 * Triggers a one-shot checkpoint once the player stands within 0.5 units of pickPoint on both x
 * and z. Update finds the player once and tests the offset every frame. recording_on freezes the
 * player, shows pic_on and cam, and then cam_off finishes the level five seconds later.
 */
using UnityEngine;

public class lvl_11_point_2 : MonoBehaviour {

	private float x_Axis;
	private float z_Axis;
	public Transform player; 
	public GameObject pickPoint;
	public GameObject point;
	public GameObject pic_on;
	public GameObject cam;
	public int buttonCounter;
	public int player_find;

	/// <summary>
	/// Static, so every instance shares it; it stops recording_on from firing again on each frame
	/// the player stays in range.
	/// </summary>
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

		x_Axis = pickPoint.transform.position.x - player.transform.position.x;
		z_Axis = pickPoint.transform.position.z - player.transform.position.z;
		
		// Both offsets must lie strictly inside -0.5..0.5, and height is ignored; for example, x
		// 2.3 against a pickPoint at 2.0 gives -0.3, which passes.
		if( x_Axis < 0.5f && x_Axis > - 0.5f)
		{
			if( z_Axis < 0.5f && z_Axis > - 0.5f)
			{
								
				if (buttonCounter == 0 && !check_point) // recording_code
				{
					recording_on ();
					
					
					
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
	

	
	public void recording_on()
		
	{
		player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
		pic_on.SetActive(true);
		point.SetActive (false);
		check_point = true;
		cam.SetActive (true);
		
		lm.lvl_9_control_off();
		
		// Invoke finds cam_off by its name string, so renaming that method silently drops the
		// delayed clear.
		Invoke ("cam_off", 5.0f);
		on_off_icon_frm_map.lvl9_bool = false;

	}

	
	private void cam_off()
		
	{
		pic_on.SetActive(false);
		lm.onclick_clear ();
		
	}
}
