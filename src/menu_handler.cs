/*
 * Drives a main menu whose panels, character previews and shop buttons are re-synced every frame
 * from static fields and PlayerPrefs. Button handlers only change that state (number picks the
 * panel, Counter the reporter, move_count the outfit slot) or write PlayerPrefs, and Update turns
 * it into SetActive calls. Coins and purchase flags are stored under GameScore and purchase0 to
 * purchase7. Showing panel 3 records the player and colour, requests an ad once and loads the next
 * scene after four seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class menu_handler : MonoBehaviour
{
    public GameObject[] menu_items;
    public GameObject[] reporters;
    public GameObject[] male_pent;
    public GameObject[] male_shirt;
    public GameObject[] female_pent;
    public GameObject[] female_shirt;
    public GameObject[] dresses;

    public GameObject[] locks_btn;
    public GameObject[] select_btn;
    public GameObject[] amount_btn;


    /// <summary>
    /// Static, so shared by every instance and readable elsewhere; number is the visible menu_items
    /// index and Counter the reporter index, 0 or 1.
    /// </summary>
    public static int number;
    public static int Counter;
    public static int move_count;
    public static int prchse_count;
    public static int color_number;

    public GameObject no_vedio_availbe;
    public GameObject loading;
    public GameObject mick;
    public GameObject lily;
    public GameObject not_enough_cash;


    public Text coins;

   public static bool RewardShow;
    public static bool selected;
    public static bool adds;
    public static bool add_bol;
    /// <summary>
    /// Limits LoadAdCall on panel 3 to once per Start, since Update reaches that branch every
    /// frame.
    /// </summary>
    private int flag;

    void Start()
    {
        RewardShow = false;
        add_bol = true;
        flag = 0;
        Counter = 0;
        selected = true;
        number = 0;
        prchse_count = 10;

        for (int i = 0; i < menu_items.Length; i++)
        {
            if (i.Equals(0))
            {
                menu_items[i].SetActive(true);
            }
            else
            {
                menu_items[i].SetActive(false);
            }
        }
    }
    void Update()
    {
        loading.transform.Rotate(0f, 0f, Time.deltaTime * -150f);
        coins.text = PlayerPrefs.GetInt("GameScore").ToString();
        // A stored 1 swaps that slot's lock and price buttons for its select button; eight slots
        // are read, so the three button arrays need at least eight entries.
        if (PlayerPrefs.GetInt("purchase0") == 1)
        {
            select_btn[0].SetActive(true);
            amount_btn[0].SetActive(false);
            locks_btn[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("purchase1") == 1)
        {
            select_btn[1].SetActive(true);
            amount_btn[1].SetActive(false);
            locks_btn[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("purchase2") == 1)
        {
            select_btn[2].SetActive(true);
            amount_btn[2].SetActive(false);
            locks_btn[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("purchase3") == 1)
        {
            select_btn[3].SetActive(true);
            amount_btn[3].SetActive(false);
            locks_btn[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("purchase4") == 1)
        {
            select_btn[4].SetActive(true);
            amount_btn[4].SetActive(false);
            locks_btn[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("purchase5") == 1)
        {
            select_btn[5].SetActive(true);
            amount_btn[5].SetActive(false);
            locks_btn[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("purchase6") == 1)
        {
            select_btn[6].SetActive(true);
            amount_btn[6].SetActive(false);
            locks_btn[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("purchase7") == 1)
        {
            select_btn[7].SetActive(true);
            amount_btn[7].SetActive(false);
            locks_btn[7].SetActive(false);
        }

        for (int i = 0; i < menu_items.Length; i++)
        {
            if (i.Equals(number))
            {
                menu_items[i].SetActive(true);
                if (i.Equals(3))
                {
                    Invoke("load_level", 4f);
                    // selected stays true unless onclick_select_btn ran after the last reporter
                    // change, so this default colour (0 for Counter 0, 6 for Counter 1) is applied
                    // only when no dress was picked.
                    if (selected && Counter.Equals(0))
                    {
                        PlayerPrefs.SetInt("player", Counter);
                        color_number = 0;
                    }
                    if (selected && Counter.Equals(1))
                    {
                        PlayerPrefs.SetInt("player", Counter);
                        color_number = 6;
                    }
                    if (flag.Equals(0))
                    {
                        AdCallerScriptCombo.Instance.LoadAdCall();
                        flag = 1;
                    }

                }
                if (i.Equals(2) && Counter.Equals(1))
                {
                    mick.SetActive(true);
                    lily.SetActive(false);
                }
                if (i.Equals(2) && Counter.Equals(0))
                {
                    mick.SetActive(false);
                    lily.SetActive(true);
                }
                if (i.Equals(1))
                {
                    // add_bol is set in Start and cleared here, so the level-complete ad is
                    // requested on the first frame panel 1 shows after Start.
                    adds = true;
                    if (adds == true && add_bol == true)
                    {
                        AdCallerScriptCombo.Instance.LevelCompleteAdCall();
                        adds = false;
                        add_bol = false;
                    }
                }

            }
            else
            {
                menu_items[i].SetActive(false);
            }
        }

        for (int i = 0; i < reporters.Length; i++)
        {
            if (i.Equals(Counter))
            {
                reporters[i].SetActive(true);
            }
            else
            {
                reporters[i].SetActive(false);
            }
        }

        // Fixed count of three, so each outfit array needs three entries; only index move_count is
        // shown in all four, e.g. move_count 2 shows index 2 of each.
        for (int i = 0; i < 3; i++)
        {
            if (move_count.Equals(i))
            {
                male_pent[i].SetActive(true);
                male_shirt[i].SetActive(true);
                female_pent[i].SetActive(true);
                female_shirt[i].SetActive(true);
            }
            else
            {
                male_pent[i].SetActive(false);
                male_shirt[i].SetActive(false);
                female_pent[i].SetActive(false);
                female_shirt[i].SetActive(false);
            }

        }

        // RewardShow is public static, so other scripts can raise this notice; OnCLickvedio_button
        // hides it and clears the flag two seconds later.
        if (RewardShow == true)
        {
            no_vedio_availbe.SetActive(true);
            Invoke("OnCLickvedio_button", 2f);
        }

    }

    public void onclick_select_btn(int value_dress)
    {
        color_number = value_dress;
        PlayerPrefs.SetInt("player", Counter);
        selected = false;
    }

    /// <summary>
    /// move_count sets the price: 1 costs 200 coins, 2 costs 500, and any other value or too few
    /// coins shows not_enough_cash for two seconds. With 350 coins and move_count 1, the balance
    /// becomes 150 and purchase plus the value is set to 1, which Update shows as a select button.
    /// </summary>
    public void onclick_purchase_btn(int purchse_value)
    {
        
        if (move_count.Equals(1) && PlayerPrefs.GetInt("GameScore") >= 200)
        {
            prchse_count = purchse_value;
            PlayerPrefs.SetInt("GameScore", PlayerPrefs.GetInt("GameScore") - 200);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("purchase" + prchse_count, 1);
            PlayerPrefs.Save();
        }
        else if (move_count.Equals(2) && PlayerPrefs.GetInt("GameScore") >= 500)
        {
            prchse_count = purchse_value;
            PlayerPrefs.SetInt("GameScore", PlayerPrefs.GetInt("GameScore") - 500);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("purchase" + prchse_count, 1);
            PlayerPrefs.Save();
        }
        else
        {
            not_enough_cash.SetActive(true);
            Invoke("not_enough_off",2f);
        }    
    }

    public void not_enough_off()
    {
        not_enough_cash.SetActive(false);
    }

    public void load_level()
    {
        // Loads the scene after the current one in build order, so this scene must not be last in
        // the build list.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    /// <summary>
    /// Resets the lvl_clear key and jumps to panel 3, which makes Update start the timed scene
    /// load.
    /// </summary>
    public void start_again()
    {
        PlayerPrefs.SetInt("lvl_clear", 0);
        number = 3;
    }

    public void OnCLickvedio_button()
    {
        no_vedio_availbe.SetActive(false);
        RewardShow = false;
    }
    /// <summary>
    /// Below 4 on Watch another rewarded ad is requested; from 4 up the no-video notice shows for
    /// two seconds instead.
    /// </summary>
    public void RewardVideo()
    {
        if (PlayerPrefs.GetInt("Watch") < 4)
        {
            AdCallerScriptCombo.Instance.RewardedAdShowMultiple();
        }
        else
        {
            no_vedio_availbe.SetActive(true);
            Invoke("OnCLickvedio_button", 2f);
        }
    }
    /// <summary>
    /// Toggles Counter between 0 and 1 and sets selected back to true, so the default colour
    /// applies again until a dress is picked.
    /// </summary>
    public void reporter_selection()
    {
        selected = true;
        if (Counter.Equals(0))
        {
            Counter = 1;
        }
        else if (Counter == 1)
        {
            Counter = 0;
        }
        PlayerPrefs.SetInt("player", Counter);
    }

    /// <summary>
    /// Cycles through 0, 1 and 2: from 2 the value reaches 3 and wraps straight back to 0.
    /// </summary>
    public void arrow_movemnt()
    {
        if (move_count < 3)
        {
            move_count++;
        }
        if (move_count.Equals(3))
        {
            move_count = 0;
        }
    }

    /// <summary>
    /// Resets the outfit slot; Counter 0 uses dresses 0 and 1, Counter 1 uses 2 and 3, so dresses
    /// needs four entries.
    /// </summary>
    public void onclick_shirt_btn()
    {
        move_count = 0;
        if (Counter.Equals(0))
        {
            dresses[1].SetActive(false);
            dresses[0].SetActive(true);
        }
        if (Counter.Equals(1))
        {
            dresses[3].SetActive(false);
            dresses[2].SetActive(true);
        }
    }

    /// <summary>
    /// Same pairs as onclick_shirt_btn with the roles reversed, so the second entry of each pair is
    /// shown.
    /// </summary>
    public void onclick_pent_btn()
    {
        move_count = 0;
        if (Counter.Equals(0))
        {
            dresses[0].SetActive(false);
            dresses[1].SetActive(true);
        }
        if (Counter.Equals(1))
        {
            dresses[2].SetActive(false);
            dresses[3].SetActive(true);
        }
    }

    public void EXIT()
    {
        Application.Quit();
    }

    public void onclick_menu_items(int value)
    {
        number = value;
    }

    /// <summary>
    /// This method and the three below open a fixed external page through Application.OpenURL.
    /// </summary>
    public void facebook()
    {
        Application.OpenURL("https://m.facebook.com/samplegamesdev/?fref=ts");
    }
    public void twitter()
    {
        Application.OpenURL("https://mobile.twitter.com/samplegamesdev");
    }
    public void insatgrm()
    {
        Application.OpenURL("https://www.instagram.com/sample_games_dev/?hl=en");
    }
    public void rate_us()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=");
    }
}
