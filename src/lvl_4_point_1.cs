/*
 * Marks a checkpoint reached: once the player is within half a unit of pickPoint on x and z, it
 * hides the marker, turns car controls on, deactivates the TouchPad control and clears lvl4_bool
 * in on_off_icon_frm_map.
 */
using UnityEngine;


public class lvl_4_point_1 : MonoBehaviour
{
    float x_Axis, z_Axis;
    public Transform player;
    public GameObject pickPoint, point;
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
                // The static check_point makes this run once; Start resets it, so a reload arms it
                // again.
                if(buttonCounter == 0 && !check_point)
                {
                    point.SetActive(false);
                    lm.lvl_3_car_controls_ON();
                    check_point = true;
                    ETCInput.SetControlActivated("TouchPad", false);
                    on_off_icon_frm_map.lvl4_bool = false;
                    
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
