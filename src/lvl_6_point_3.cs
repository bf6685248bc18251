/*
 * When the player comes within 0.2 units of pickPoint on x and z, shows lvl_cleared_text once,
 * turns player control off, enables TouchPad and hides the marker. Four seconds later cam_off
 * hides the text, turns car controls off and clears the level.
 */
using UnityEngine;

public class lvl_6_point_3 : MonoBehaviour
{
    float x_Axis;
    float z_Axis;
    public Transform player;
    public GameObject pickPoint, point;
    public GameObject lvl_cleared_text;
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
        // The box is 0.4 units wide: offsets 0.1 and -0.15 trigger it, 0.25 does not.
        if(x_Axis < 0.2f && x_Axis > -0.2f)
        {
            if(z_Axis < 0.2f && z_Axis > -0.2f)
            {
                // Static check_point keeps the sequence to one run until Start resets it.
                if(buttonCounter == 0 && !check_point)
                {
                    lvl_cleared_text.SetActive(true);
                    lm.lvl_3_player_control_off();
                    check_point = true;
                    ETCInput.SetControlActivated("TouchPad", true);
                    point.SetActive(false);
                    Invoke("cam_off",4f);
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
        lvl_cleared_text.SetActive(false);
        lm.lvl_3_car_controls_OFF();
        lm.onclick_clear();
    }
}
