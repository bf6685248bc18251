/*
 * Once the player is within half a unit of pickPoint on x and z, turns car controls off, activates
 * the TouchPad control, hides this marker and activates the object held in lvl5_point_3.
 */
using UnityEngine;

public class lvl5_point_2 : MonoBehaviour
{
    float x_Axis, z_Axis;
    public Transform player;
    public GameObject pickPoint, point, lvl5_point_3;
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
                // check_point is static and set here, so the handover happens once until Start
                // runs again; afterwards the distance test still runs each frame but does nothing.
                if(buttonCounter == 0 && !check_point)
                {
                    lm.lvl_3_car_controls_OFF();
                    check_point = true;
                    ETCInput.SetControlActivated("TouchPad", true);
                    point.SetActive(false);
                    lvl5_point_3.SetActive(true);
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
