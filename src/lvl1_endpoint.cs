/*
 * Runs an interview cutscene at a pick point. Update shows interview_btn while the player stands
 * within half a unit of pickPoint on x and z and the button is unused. onclick_interview_btn hides
 * the player, driving UI and map, switches to boss_camera, shows one candidate and starts talk
 * lines that advance every 3 seconds. interview_end, invoked 25 seconds later, restores the view
 * and reveals trigger_cube once.
 */
using UnityEngine;

public class lvl1_endpoint : MonoBehaviour
{
    
    float x_Axis, z_Axis;
    public GameObject player, trigger_cube, pickPoint,player_camera,boss_camera,interview_btn, male_candidate, female_candidate, joystick, point;

    public GameObject[] talk;
    
    /// <summary>
    /// These are static, so they are shared across instances and survive scene reloads. Start
    /// resets all of them.
    /// </summary>
    public static int buttonCounter, talk_count, trigger_count, player_find;
    public static bool timer_stop;
    public level_manager lm = new  level_manager();
    
    void Start()
    {
        male_candidate.SetActive(false);
        female_candidate.SetActive(false);
        boss_camera.SetActive(false);
        timer_stop = true;
        buttonCounter = 0;
        talk_count = 0;
        trigger_count = 0;
        player_find = 0;
        trigger_cube.SetActive(false);

    }

    void Update()
    {
        // The lookup runs once, on the first Update; an object tagged Player must exist by then,
        // since its position is read on the next lines.
        if(player_find == 0)
        {
            player = GameObject.FindWithTag("Player");
            player_camera = GameObject.FindGameObjectWithTag("player_cam");
            player_find = 1;
        }
        x_Axis = pickPoint.transform.position.x - player.transform.position.x;
        z_Axis = pickPoint.transform.position.z - player.transform.position.z;
        
        // Height is ignored, so the test is a 1 by 1 square around pickPoint: offsets of 0.4 and
        // -0.3 show the button, while 0.4 and -0.6 hide it.
        if(x_Axis < 0.5f && x_Axis > -0.5f)
        {
            if(z_Axis < 0.5f && z_Axis > -0.5f)
            {
                if(buttonCounter == 0 )
                {
                    interview_btn.SetActive(true);
                }
                else
                {
                    interview_btn.SetActive(false);
                }
            }
            else
            {
                interview_btn.SetActive(false);
            }
        }
        else
        {
                interview_btn.SetActive(false);
        }
    }

    public void onclick_interview_btn()
    {
        point.SetActive(false);
        timer_stop = false;
        level_manager.timer = false;
        lm.screen_btns.SetActive(false);
        lm.map.SetActive(false);
        joystick.SetActive(false);
        player.SetActive(false);
        player_camera.SetActive(false);
        boss_camera.SetActive(true);
        GameObject.Find("RCCCanvas").GetComponent<AudioSource>().enabled = false;
        interview_btn.SetActive(false);
        // Setting buttonCounter to 1 keeps Update from showing the button again until Start resets
        // it.
        buttonCounter = 1;
        // A saved value of 0 shows the female candidate and 1 the male; any other value shows
        // neither, and interview_end hides by the same rule.
        if(PlayerPrefs.GetInt("player") == 0)
        {
            female_candidate.SetActive(true);
        }
        if(PlayerPrefs.GetInt("player") == 1)
        {
            male_candidate.SetActive(true);
        }
        talk_mvmnt();
        Invoke("interview_end",25f);
    }
    public void talk_mvmnt()
    {
        // Only the element at index talk_count is shown, and addition is scheduled only from that
        // match, so once talk_count passes the last index nothing is shown and the chain stops.
        for(int a = 0; a < talk.Length; a++)
        {
            if(a.Equals(talk_count))
            {
                talk[a].SetActive(true);
                Invoke("addition",3f);
            }
            else
            {
                talk[a].SetActive(false);
            }
        }
    }

    public void addition()
    {
        // The cap stops at 8, so indices 0 to 8 appear 3 seconds apart, about 24 seconds, just
        // before interview_end fires at 25.
        if(talk_count < 8)
        {
            talk_count++;
            talk_mvmnt();
        }
    }
    public void interview_end()
    {
        if(PlayerPrefs.GetInt("player") == 0)
        {
            female_candidate.SetActive(false);
        }
        if(PlayerPrefs.GetInt("player") == 1)
        {
            male_candidate.SetActive(false);
        }
        lm.screen_btns.SetActive(true);
        lm.map.SetActive(true);
        timer_stop = true;
        level_manager.timer = true;
        joystick.SetActive(true);
        player.SetActive(true);
        player_camera.SetActive(true);
        GameObject.Find("RCCCanvas").GetComponent<AudioSource>().enabled = true;
        boss_camera.SetActive(false);
        // trigger_count lets trigger_cube appear only after the first interview.
        if(trigger_count == 0)
        {
            trigger_cube.SetActive(true);
            trigger_count = 1;
        }
        
    }
}
