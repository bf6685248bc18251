/*
 * Once per frame, this script compares pickPoint with the Player-tagged object on x and z. The
 * first time the player is inside the open ±0.5 square while buttonCounter is 0, it calls
 * lvl_3_car_controls_OFF, re-enables the TouchPad control, hides point and activates lvl5_point_3.
 */
using UnityEngine;

public class lvl6_point_2 : MonoBehaviour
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
    /// Static, so all instances share it; Start clears it, and once it is set later frames skip the
    /// trigger block.
    /// </summary>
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
        // player_find acts as a one-shot flag, so the tag search runs on the first frame only and
        // the Transform is reused afterwards.
        if (player_find == 0)
        {
            player = GameObject.FindWithTag("Player").transform;
            player_find = 1;
        }
        x_Axis = pickPoint.transform.position.x - player.transform.position.x;
        z_Axis = pickPoint.transform.position.z - player.transform.position.z;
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
