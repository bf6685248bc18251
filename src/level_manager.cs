using UnityEngine;

/// <summary>
/// Game scene: shows the saved level, swaps the walking and car controls, and ends a level with the
/// cleared or failed panel.
/// </summary>
public class level_manager : MonoBehaviour
{
    public GameObject screen_btns, map;
    public GameObject car_controls, player_controls;
    public GameObject lvl_cleared, lvl_failed;

    // One object per level, in order; the saved lvl_clear is the index of the one to play.
    public GameObject[] levels;

    public static bool timer;

    void Start()
    {
        timer = true;
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].SetActive(i.Equals(PlayerPrefs.GetInt("lvl_clear")));
        }
    }

    /// <summary>
    /// The level is won: one more level and 100 more coins are saved.
    /// </summary>
    public void onclick_clear()
    {
        screen_btns.SetActive(false);
        lvl_cleared.SetActive(true);
        PlayerPrefs.SetInt("lvl_clear", PlayerPrefs.GetInt("lvl_clear") + 1);
        PlayerPrefs.SetInt("GameScore", PlayerPrefs.GetInt("GameScore") + 100);
        PlayerPrefs.Save();
    }

    public void onclick_fail()
    {
        screen_btns.SetActive(false);
        lvl_failed.SetActive(true);
    }

    public void lvl_3_car_controls_ON()
    {
        car_controls.SetActive(true);
        player_controls.SetActive(false);
    }

    public void lvl_3_car_controls_OFF()
    {
        car_controls.SetActive(false);
        player_controls.SetActive(true);
    }

    public void lvl_3_player_control_off()
    {
        player_controls.SetActive(false);
    }

    public void lvl_9_control_off()
    {
        car_controls.SetActive(false);
        player_controls.SetActive(false);
    }
}
