/*
 * Plays a one-time arrival sequence when the player comes within 0.2 units of pickPoint on x and
 * z. It shows camera_lvl4, turns player control off, enables the TouchPad control and hides the
 * marker on the minimap and in the scene. Seven seconds later cam_off hides the camera, turns car
 * controls off and clears the level.
 */
using UnityEngine;

public class lvl4_point_3 : MonoBehaviour
{
    float x_Axis, z_Axis;
    public Transform player;
    public GameObject pickPoint, point, camera_lvl4;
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
        if(x_Axis < 0.2f && x_Axis > -0.2f)
        {
            if(z_Axis < 0.2f && z_Axis > -0.2f)
            {
                // check_point is static and set on arrival, so the sequence runs once for all
                // instances until the next Start resets it.
                if(buttonCounter == 0 && !check_point)
                {
                    camera_lvl4.SetActive(true);
                    lm.lvl_3_player_control_off();
                    check_point = true;
                    ETCInput.SetControlActivated("TouchPad", true);
                    point.GetComponent<bl_MiniMapItem>().HideItem();
                    point.SetActive(false);
                    Invoke("cam_off",7f);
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
    void cam_off()
    {
        camera_lvl4.SetActive(false);
        lm.lvl_3_car_controls_OFF();
        lm.onclick_clear();
    }
}
