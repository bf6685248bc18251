/*
 * Offers a recording step at pickPoint. Update shows the record object while the player is within
 * half a unit on x and z and check_point is unset, and does not hide it on leaving. recording_on
 * switches to camera_9, swaps record for recording, hides the marker, turns controls off and
 * clears lvl9_bool. After 15 seconds cam_off hides both objects and the camera and clears the
 * level.
 */
using UnityEngine;

public class lvl_9_point_1 : MonoBehaviour
{
    float x_Axis, z_Axis;
    public Transform player;
    public GameObject pickPoint,point;
    public GameObject record, recording, camera_9;
    public level_manager lm = new  level_manager();
    public int buttonCounter;
    public int player_find;
    public static bool check_point;
    
    void Start()
    {
        player_find = 0;
        check_point = false;
    }

    void Update()
    {
        if(player_find == 0)
        {
            player = GameObject.FindWithTag("Player").transform;
            player_find = 1;
        }
        x_Axis = pickPoint.transform.position.x - player.transform.position.x;
        z_Axis = pickPoint.transform.position.z - player.transform.position.z;
        if(x_Axis < 0.5f && x_Axis > -0.5f)
        {
            if(z_Axis < 0.5f && z_Axis > -0.5f)
            {
                if(buttonCounter == 0 && !check_point)
                {
                    record.SetActive(true);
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
        camera_9.SetActive(true);
        record.SetActive(false);
        recording.SetActive(true);
        point.SetActive(false);
        lm.lvl_9_control_off();
        // Setting check_point stops Update from showing record again.
        check_point = true;
        Invoke("cam_off",15f);
        on_off_icon_frm_map.lvl9_bool = false;
    }
    void cam_off()
    {
        camera_9.SetActive(false);
        record.SetActive(false);
        recording.SetActive(false);
        lm.onclick_clear();
        
    }
}
