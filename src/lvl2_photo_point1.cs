/*
 * Shows click_btn only while the player stands within half a unit of pickPoint on both x and z and
 * buttonCounter is 0; otherwise it hides it every frame.
 */
using UnityEngine;

public class lvl2_photo_point1 : MonoBehaviour
{
    float x_Axis, z_Axis;
    public Transform player;
    public GameObject pickPoint, click_btn;
    public int buttonCounter;
    public int player_find;
    
    void Start()
    {
        player_find = 0;
    }

    void Update()
    {
        // The player Transform is looked up once on the first Update and reused afterwards.
        if(player_find == 0)
        {
            player = GameObject.FindWithTag("Player").transform;
            player_find = 1;
        }

        x_Axis = pickPoint.transform.position.x - player.transform.position.x;
        z_Axis = pickPoint.transform.position.z - player.transform.position.z;
        // Height is ignored; offsets of 0.3 and -0.4 show the button, while 0.6 and 0 hide it.
        if(x_Axis < 0.5f && x_Axis > -0.5f)
        {
            if(z_Axis < 0.5f && z_Axis > -0.5f)
            {
                if(buttonCounter == 0 )
                {
                    click_btn.SetActive(true);
                }
                else
                {
                    click_btn.SetActive(false);
                }
            }
            else
            {
                click_btn.SetActive(false);
            }
        }
        else
        {
            click_btn.SetActive(false);
        }
    }
}
