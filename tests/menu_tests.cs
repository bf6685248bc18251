/*
 * Tests the main menu through the shared test base. Each test builds the menu with menu(),
 * sometimes with saved coins or PlayerPrefs values, and drives it with scripted run commands such
 * as clicks and waits. It then checks which objects are shown, the saved PlayerPrefs keys, the
 * texts and the printed lines. The facts each cover one behaviour, while the two theories vary the
 * outfit page, the coins and the number of reporter toggles.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The main menu's jobs, then the rules they rest on.
/// </summary>
public class menu_tests : game_test
{
    [Fact]
    public void a_menu_page_shows_alone_with_the_saved_coins()
    {
        menu(coins: 300);
        run("click onclick_menu_items 2");
        // ConvertAll maps indexes 0 to 3 to their shown state, so only page 2 may be visible.
        Assert.Equal(new[] { false, false, true, false }, System.Array.ConvertAll(new[] { 0, 1, 2, 3 }, i => shown("menu_items[" + i + "]")));
        Assert.Equal("300", find("coins").GetComponent<Text>().text);
    }

    [Fact]
    public void choosing_the_reporter_toggles_and_saves_it()
    {
        menu();
        // The first toggle switches from reporter 0 to 1 and saves player as 1, and the second
        // toggle below switches back to 0.
        run("click onclick_menu_items 2", "click reporter_selection");
        Assert.True(shown("reporters[1]") && shown("mick"));
        Assert.False(shown("reporters[0]") || shown("lily"));
        Assert.Equal(1, PlayerPrefs.GetInt("player"));
        run("click reporter_selection");
        Assert.True(shown("reporters[0]") && shown("lily"));
        Assert.Equal(0, PlayerPrefs.GetInt("player"));
    }

    [Fact]
    public void outfit_pages_cycle_and_a_tab_goes_back_to_page_0()
    {
        menu();
        // One arrow click moves the outfit rows from page 0 to page 1, so page-1 items show and
        // page-0 items hide.
        run("click reporter_selection", "click arrow_movemnt");
        Assert.True(shown("male_shirt[1]") && shown("female_pent[1]"));
        Assert.False(shown("male_shirt[0]"));
        // After the tab click, the shirt row is back on page 0 and dresses[3] shows instead of
        // dresses[2].
        run("click onclick_pent_btn");
        Assert.True(shown("dresses[3]") && shown("male_shirt[0]"));
        Assert.False(shown("dresses[2]") || shown("male_shirt[1]"));
        // Three more arrow clicks from page 0 show male_pent[0] again, so the pages wrap around.
        run("click arrow_movemnt", "click arrow_movemnt", "click arrow_movemnt");
        Assert.True(shown("male_pent[0]"));
    }

    [Fact]
    public void buying_on_page_1_costs_200_and_unlocks_the_item()
    {
        menu(coins: 250);
        // The 250 coins minus the page-1 price of 200 leave 50, which is saved to GameScore and
        // written to the coins text.
        run("click arrow_movemnt", "click onclick_purchase_btn 3");
        Assert.Equal(50, PlayerPrefs.GetInt("GameScore"));
        Assert.Equal("50", find("coins").GetComponent<Text>().text);
        Assert.True(shown("select_btn[3]"));
        Assert.False(shown("amount_btn[3]") || shown("locks_btn[3]") || shown("not_enough_cash"));
    }

    [Fact]
    public void a_selected_colour_is_kept_when_the_game_starts()
    {
        menu();
        // Colour 3 is selected before page 3 starts the game, and player 1 comes from the single
        // reporter toggle.
        run("click reporter_selection", "click onclick_select_btn 3", "click onclick_menu_items 3");
        Assert.Equal(3, menu_handler.color_number);
        Assert.Equal(1, PlayerPrefs.GetInt("player"));
    }

    [Fact]
    public void page_3_spins_and_loads_the_game_at_the_saved_level_4_s_later()
    {
        menu();
        // With a cleared count of 2, the load is expected to show level_3, one past it.
        PlayerPrefs.SetInt("lvl_clear", 2);
        // At 3.9 s the menu still exists and the spinner has turned, and the further 0.2 s crosses
        // 4 s, when the level appears.
        run("click onclick_menu_items 3", "wait 3.9");
        Assert.NotNull(find("menu_handler"));
        Assert.NotEqual(0f, find("loading").transform.eulerAngles.z);
        run("wait 0.2");
        Assert.True(shown("level_3"));
        Assert.False(shown("level_1") || shown("level_4"));
    }

    [Fact]
    public void start_again_clears_the_progress_first()
    {
        menu();
        PlayerPrefs.SetInt("lvl_clear", 5);
        // The progress is reset to 0 before loading, so level_1 shows rather than level_6.
        run("click start_again", "wait 5");
        Assert.True(shown("level_1"));
        Assert.False(shown("level_6"));
        Assert.Equal(0, PlayerPrefs.GetInt("lvl_clear"));
    }

    [Fact]
    public void ads_are_asked_for_once_and_a_missing_video_is_told_for_2_s()
    {
        menu();
        // Opening page 1 logs the level-complete miss once, and the reward click logs the missing
        // video and shows the notice for 2 s.
        run("click onclick_menu_items 1", "wait 1", "click RewardVideo");
        Assert.Equal(1, printed("ad: no level-complete ad shown"));
        Assert.Equal(1, printed("ad: no rewarded video available"));
        Assert.True(shown("no_vedio_availbe"));
        run("wait 2");
        Assert.False(shown("no_vedio_availbe"));
        run("click onclick_menu_items 3", "wait 1");
        Assert.Equal(1, printed("ad: no ad loaded"));
    }

    [Fact]
    public void links_open_their_addresses_and_exit_quits()
    {
        menu();
        run("click facebook", "click twitter", "click insatgrm", "click rate_us");
        Assert.Equal(1, printed("open https://m.facebook.com/samplegamesdev/?fref=ts"));
        Assert.Equal(1, printed("open https://mobile.twitter.com/samplegamesdev"));
        Assert.Equal(1, printed("open https://www.instagram.com/sample_games_dev/?hl=en"));
        Assert.Equal(1, printed("open https://play.google.com/store/apps/details?id="));
        // The EXIT click stops the host.
        run("click EXIT");
        Assert.False(host.running);
    }

    /// <summary>
    /// Page 0 refuses even 1000 coins, and on page 2 499 is refused while 500 is accepted and
    /// leaves 0, so page 2 costs 500.
    /// </summary>
    [Theory]
    [InlineData(0, 1000, 1000, false)]
    [InlineData(2, 499, 499, false)]
    [InlineData(2, 500, 0, true)]
    public void a_purchase_is_refused_on_page_0_or_without_the_page_price(int page, int coins, int left, bool bought)
    {
        menu(coins);
        for (int i = 0; i < page; i++)
        {
            run("click arrow_movemnt");
        }
        run("click onclick_purchase_btn 5");
        Assert.Equal(left, PlayerPrefs.GetInt("GameScore"));
        Assert.Equal(bought, shown("select_btn[5]"));
        Assert.Equal(!bought, shown("not_enough_cash"));
        // The refusal notice hides after 2 s, and when the purchase succeeds it is not shown at
        // all.
        run("wait 2");
        Assert.False(shown("not_enough_cash"));
    }

    [Theory]
    [InlineData(0, 0)]
    [InlineData(1, 6)]
    public void without_a_selection_each_reporter_starts_in_its_own_colour(int reporter, int colour)
    {
        menu();
        run("click onclick_select_btn 3");
        // Reporter+2 toggles end on the wanted reporter, and the expected colours 0 and 6 instead
        // of 3 show that toggling drops the earlier selection.
        for (int i = 0; i < reporter + 2; i++)
        {
            run("click reporter_selection");
        }
        run("click onclick_menu_items 3");
        Assert.Equal(colour, menu_handler.color_number);
    }

    [Fact]
    public void from_4_watched_videos_on_only_the_notice_shows()
    {
        menu();
        // At 4 watched videos the click only shows the notice, so no ad line is printed.
        PlayerPrefs.SetInt("Watch", 4);
        run("click RewardVideo");
        Assert.Equal(0, printed("ad: no rewarded video available"));
        Assert.True(shown("no_vedio_availbe"));
        run("wait 2");
        Assert.False(shown("no_vedio_availbe"));
    }
}
