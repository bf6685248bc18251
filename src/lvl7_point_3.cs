/*
 * This script is a tighter trigger, at ±0.2 on x and z. When the Player-tagged object reaches
 * pickPoint with buttonCounter 0, it shows camera_lvl4, calls lvl_3_player_control_off, re-enables
 * TouchPad, hides point's minimap item and hides point itself. Seven seconds later cam_off hides
 * the camera and calls lvl_3_car_controls_OFF and onclick_clear on lm.
 */
using UnityEngine;

public class lvl7_point_3 : MonoBehaviour
{
    private float x_Axis;
    private float z_Axis;
    public Transform player;
    public GameObject pickPoint;
    public GameObject point;
    public GameObject camera_lvl4;
    public int buttonCounter;
    public int player_find;
    public static bool check_point;
    public level_manager lm = new level_manager();
    void Start()
    {
        player_find = 0;
        check_point = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (player_find == 0)
        {
            player = GameObject.FindWithTag("Player").transform;
            player_find = 1;
        }
        x_Axis = pickPoint.transform.position.x - player.transform.position.x;
        z_Axis = pickPoint.transform.position.z - player.transform.position.z;
        // A 0.2 half-width means the player must stand closer than in the ±0.5 scripts: dx 0.15
        // passes, dx 0.25 does not.
        if (x_Axis < 0.2f && x_Axis > -0.2f)
        {
            if (z_Axis < 0.2f && z_Axis > -0.2f)
            {
                if (buttonCounter == 0 && !check_point)
                {
                    camera_lvl4.SetActive(true);
                    lm.lvl_3_player_control_off();
                    check_point = true;
                    ETCInput.SetControlActivated("TouchPad", true);
                    point.GetComponent<bl_MiniMapItem>().HideItem();
                    point.SetActive(false);
                    // Invoke calls cam_off by name after 7 seconds; because check_point is now
                    // set, later frames do not schedule it again.
                    Invoke("cam_off",7f);
                }
                else { }
            }
            else { }
        }
        else { }
    }
    /// <summary>
    /// Reached only through the Invoke above; it undoes the camera activation and then runs the two
    /// level_manager calls.
    /// </summary>
    void cam_off()
    {
        camera_lvl4.SetActive(false);
        lm.lvl_3_car_controls_OFF();
        lm.onclick_clear();
    }
}
