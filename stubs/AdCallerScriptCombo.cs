// Stand-in for the ad service that the main menu calls. No ad is ever ready here: it shows none,
// never rewards, and never raises "Watch".
public class AdCallerScriptCombo
{
    public static AdCallerScriptCombo Instance = new AdCallerScriptCombo();

    public void LoadAdCall()
    {
        System.Console.WriteLine("ad: no ad loaded");
    }

    public void LevelCompleteAdCall()
    {
        System.Console.WriteLine("ad: no level-complete ad shown");
    }

    /// <summary>
    /// Finds no rewarded video, so the menu shows its no-video notice.
    /// </summary>
    public void RewardedAdShowMultiple()
    {
        System.Console.WriteLine("ad: no rewarded video available");
        menu_handler.RewardShow = true;
    }
}

namespace UnityEngine.Advertisements
{
}
