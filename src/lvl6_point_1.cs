/*
 * Each frame, this script measures the x and z offset between pickPoint and the object tagged
 * Player. The first time the player is within half a unit on both axes while buttonCounter is 0,
 * it hides point, calls lvl_3_car_controls_ON on lm, disables the TouchPad control and clears
 * on_off_icon_frm_map.lvl6_bool.
 */
using UnityEngine;

public class lvl6_point_1 : MonoBehaviour
{
    private float x_Axis;
    private float z_Axis;
    public Transform player;
    public GameObject pickPoint;
    public GameObject point;
    public int buttonCounter;
    public int player_find;
    /// <summary>
    /// Static, so one flag is shared by every instance of this class; Start resets it, and setting
    /// it blocks the trigger until the next reset.
    /// </summary>
    public static bool check_point;
    public level_manager lm = new level_manager();
    void Start()
    {
        player_find = 0;
        check_point = false;
    }

    void Update()
    {
        if (player_find == 0)
        {
            player = GameObject.FindWithTag("Player").transform;
            player_find = 1;
        }
        x_Axis = pickPoint.transform.position.x - player.transform.position.x;
        z_Axis = pickPoint.transform.position.z - player.transform.position.z;
        // Both bounds are strict, so an offset of exactly 0.5 does not count: dx 0.3 with dz -0.49
        // triggers, dx 0.5 does not.
        if (x_Axis < 0.5f && x_Axis > -0.5f)
        {
            if (z_Axis < 0.5f && z_Axis > -0.5f)
            {
                if (buttonCounter == 0 && !check_point)
                {
                    point.SetActive(false);
                    lm.lvl_3_car_controls_ON();
                    check_point = true;
                    ETCInput.SetControlActivated("TouchPad", false);
                    on_off_icon_frm_map.lvl6_bool = false;
                }
                else { }
            }
            else { }
        }
        else { }
    }
}
