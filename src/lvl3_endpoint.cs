/*
 * Fills a parking meter while the player stays in a 1 by 2 unit area around pickPoint, then clears
 * the level. Each frame inside the area with buttonCounter at 0, the player's Rigidbody is frozen
 * and park fills by 0.02.
 */
using UnityEngine;
using UnityEngine.UI;
public class lvl3_endpoint : MonoBehaviour
{
    float x_Axis, z_Axis;
    public GameObject player, pickPoint;
    public Image park;
    
    public static int buttonCounter, talk_count, player_find;
    public static bool timer_stop;
    public level_manager lm = new  level_manager();
    
    void Start()
    {
        
        timer_stop = true;
        talk_count = 0;
        player_find = 0;
    }

    void Update()
    {
        if(player_find == 0)
        {
            player = GameObject.FindWithTag("Player");
            player_find = 1;
        }
        x_Axis = pickPoint.transform.position.x - player.transform.position.x;
        z_Axis = pickPoint.transform.position.z - player.transform.position.z;
        
        if(x_Axis < 0.5f && x_Axis > -0.5f)
        {
            // The z range is twice the x range: offsets 0.4 and 0.9 count as inside, 0.6 and 0 do
            // not.
            if(z_Axis < 1f && z_Axis > -1f)
            {
                if(buttonCounter == 0 )
                {
                    player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                    // From empty, 50 frames inside the area bring the fill to 1; leaving pauses
                    // filling but keeps the amount.
                    park.fillAmount = park.fillAmount + 0.02f;
                    // timer_stop, set true in Start, lets onclick_clear run only once.
                    if(park.fillAmount == 1 && timer_stop)
                    {
                        lm.onclick_clear();
                        park.enabled = false;
                        timer_stop = false;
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
        else
        {
            
        }
    }
}
