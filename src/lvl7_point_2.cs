/*
 * This script tracks the Player-tagged object against pickPoint on the ground plane, ignoring
 * height. When both offsets fall inside ±0.5 with buttonCounter at 0, it hands control back
 * through lvl_3_car_controls_OFF, turns the TouchPad control on, and swaps point for lvl5_point_3,
 * a single time.
 */
using UnityEngine;

public class lvl7_point_2 : MonoBehaviour
{
    private float x_Axis;
    private float z_Axis;
    public Transform player;
    public GameObject pickPoint;
    public GameObject point;
    public GameObject lvl5_point_3;
    public int buttonCounter;
    public int player_find;
    /// <summary>
    /// Shared by all instances because it is static; reset in Start.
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
        // Strict comparisons: dx -0.4 and dz 0.2 trigger, but dz -0.5 does not.
        if (x_Axis < 0.5f && x_Axis > -0.5f)
        {
            if (z_Axis < 0.5f && z_Axis > -0.5f)
            {
                if (buttonCounter == 0 && !check_point)
                {
                    lm.lvl_3_car_controls_OFF();
                    check_point = true;
                    ETCInput.SetControlActivated("TouchPad", true);
                    point.SetActive(false);
                    lvl5_point_3.SetActive(true);
                }
                else { }
            }
            else { }
        }
        else { }
    }
}
