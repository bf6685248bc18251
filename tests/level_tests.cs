/*
 * Drives each level through the example host's text commands and checks shown objects, PlayerPrefs
 * and timings, reaching objects by the names scene_builder gives them. Each test starts with
 * level(index), where index is the saved lvl_clear, a position in level_manager.levels rather than
 * a level number: levels skips 10, so index 4 plays level_5 and index 9 plays level_11. Timed
 * checks wait just short of a delay and then one step more, because wait turns seconds into whole
 * 1/50 s frames and every command runs one further frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The game's jobs, level by level, then the rules they rest on.
/// </summary>
public class level_tests : game_test
{
    static Rigidbody player_body()
    {
        return find("Player").GetComponent<Rigidbody>();
    }

    /// <summary>
    /// Reads a static flag by name; only 4 to 9 and 12 have a field, and for any other number
    /// GetField gives null and this line throws.
    /// </summary>
    static bool map_flag(int level)
    {
        return (bool)typeof(on_off_icon_frm_map).GetField("lvl" + level + "_bool").GetValue(null);
    }

    [Fact]
    public void a_won_level_saves_the_next_level_and_100_coins_and_a_lost_one_fails()
    {
        // Index 4 is level_5, and the 50 starting coins become the expected 150 after one win.
        level(4, coins: 50);
        Assert.True(shown("level_5"));
        Assert.False(shown("level_4") || shown("level_6"));
        run("click onclick_clear");
        Assert.True(shown("lvl_cleared"));
        Assert.False(shown("screen_btns"));
        Assert.Equal(5, PlayerPrefs.GetInt("lvl_clear"));
        Assert.Equal(150, PlayerPrefs.GetInt("GameScore"));

        // A new host reloads scene 0 without menu(), so PlayerPrefs keep lvl_clear at 5 and the
        // next start shows levels[5], which is level_6.
        host = new example_host();
        run("click onclick_menu_items 3", "wait 5", "click onclick_fail");
        Assert.True(shown("level_6") && shown("lvl_failed"));
        Assert.False(shown("lvl_cleared"));
    }

    [Fact]
    public void the_level_1_interview_hides_the_play_and_brings_it_back_after_25_s()
    {
        level(0);
        run("goto lvl1_endpoint");
        Assert.True(shown("lvl1_endpoint.interview_btn"));
        run("click onclick_interview_btn");
        Assert.False(shown("screen_btns") || shown("map") || shown("player_controls") || shown("Player") || shown("player_cam"));
        Assert.True(shown("lvl1_endpoint.boss_camera") && shown("lvl1_endpoint.talk[0]"));
        Assert.False(find("RCCCanvas").GetComponent<AudioSource>().enabled);
        run("wait 3");
        Assert.True(shown("lvl1_endpoint.talk[1]"));
        Assert.False(shown("lvl1_endpoint.talk[0]"));
        // 3 + 22 s brings the total to the 25 s after which play comes back.
        run("wait 22");
        Assert.True(shown("screen_btns") && shown("map") && shown("player_controls") && shown("Player") && shown("player_cam"));
        Assert.True(shown("lvl1_endpoint.trigger_cube"));
        Assert.False(shown("lvl1_endpoint.boss_camera") || shown("lvl1_endpoint.female_candidate"));
    }

    [Fact]
    public void the_level_2_photo_button_shows_only_at_the_point()
    {
        level(1);
        Assert.False(shown("lvl2_photo_point1.click_btn"));
        run("goto lvl2_photo_point1");
        Assert.True(shown("lvl2_photo_point1.click_btn"));
        run("goto map");
        Assert.False(shown("lvl2_photo_point1.click_btn"));
    }

    [Fact]
    public void level_3_drives_to_the_parking_spot_fills_the_meter_and_clears_once()
    {
        level(2);
        run("goto lvl_3_point");
        Assert.True(shown("car_controls"));
        Assert.False(shown("player_controls") || shown("TouchPad"));
        run("goto lvl3_endpoint");
        Assert.Equal(RigidbodyConstraints.FreezeAll, player_body().constraints);
        Assert.False(shown("lvl_cleared"));
        run("wait 3");
        Image park = find("lvl3_endpoint.park").GetComponent<Image>();
        // The Image stub clamps fillAmount, so a full meter reads exactly 1f.
        Assert.Equal(1f, park.fillAmount);
        Assert.False(park.enabled);
        Assert.True(shown("lvl_cleared"));
        // lvl_clear goes from 2 to 3 and GameScore from 0 to 100, not 200, so the level cleared
        // once.
        Assert.Equal(3, PlayerPrefs.GetInt("lvl_clear"));
        Assert.Equal(100, PlayerPrefs.GetInt("GameScore"));
    }

    [Theory]
    [InlineData(4, "lvl_4_point_1", "lvl_4_point_secnd", "lvl4_point_3", "lvl4_point_3.camera_lvl4", 7)]
    [InlineData(5, "lvl5_point_1", "lvl5_point_2", "lvl5_point_3", "lvl5_point_3.camera_lvl4", 7)]
    [InlineData(6, "lvl6_point_1", "lvl6_point_2", "lvl_6_point_3", "lvl_6_point_3.lvl_cleared_text", 4)]
    [InlineData(7, "lvl_7_point_1", "lvl7_point_2", "lvl7_point_3", "lvl7_point_3.camera_lvl4", 7)]
    [InlineData(8, "lvl_8_point_1", "lvl_8_point_2", "lvl_8_point_3", "lvl_8_point_3.camera_lvl4", 6)]
    public void levels_4_to_8_drive_between_three_points_and_end_on_a_cut_scene(int number, string point_1, string point_2, string point_3, string scene, float seconds)
    {
        // Static fields keep their values across tests in the collection, so the flag is set back
        // to true before the test checks that point 1 turns it off.
        typeof(on_off_icon_frm_map).GetField("lvl" + number + "_bool").SetValue(null, true);
        level(number - 1);
        Assert.False(shown(point_3));
        run("goto " + point_1);
        Assert.False(shown(point_1) || shown("player_controls") || shown("TouchPad") || map_flag(number));
        Assert.True(shown("car_controls"));
        run("goto " + point_2);
        Assert.False(shown(point_2) || shown("car_controls"));
        Assert.True(shown("player_controls") && shown("TouchPad") && shown(point_3));
        run("goto " + point_3);
        Assert.True(shown(scene));
        Assert.False(shown(point_3) || shown("player_controls"));
        // scene_builder gives level 6's third point no bl_MiniMapItem.
        if (number != 6)
        {
            Assert.False(find(point_3).GetComponent<bl_MiniMapItem>().enabled);
        }
        if (number == 8)
        {
            // PatrolBehaviour starts disabled on Player, so enabled here shows level 8 switched it
            // on.
            PatrolBehaviour patrol = find("Player").GetComponent<PatrolBehaviour>();
            Assert.True(patrol.enabled && patrol.walking);
        }
        // For level 4, 6.9 s is 345 frames and run adds one, 6.92 s in all, short of the 7 s cut
        // scene; wait 0.1 adds 5 frames plus 1 and passes it.
        run("wait " + (seconds - 0.1f));
        Assert.False(shown("lvl_cleared"));
        run("wait 0.1");
        Assert.False(shown(scene) || find("Player").GetComponent<PatrolBehaviour>().enabled);
        Assert.True(shown("lvl_cleared") && shown("player_controls"));
        run("wait 10");
        // lvl_clear must still be number ten seconds on, one past the starting index number - 1.
        Assert.Equal(number, PlayerPrefs.GetInt("lvl_clear"));
    }

    [Fact]
    public void level_9_records_for_15_s_with_the_controls_off()
    {
        level(8);
        run("goto lvl_9_point_1");
        Assert.True(shown("lvl_9_point_1.record"));
        run("click recording_on");
        Assert.True(shown("lvl_9_point_1.camera_9") && shown("lvl_9_point_1.recording"));
        Assert.False(shown("lvl_9_point_1.record") || shown("player_controls") || shown("car_controls"));
        // 14.9 s is 745 frames plus the command's own, 14.92 s, just short of the 15 s recording.
        run("wait 14.9");
        Assert.False(shown("lvl_cleared") || shown("lvl_9_point_1.record"));
        run("wait 0.1");
        Assert.False(shown("lvl_9_point_1.camera_9") || shown("lvl_9_point_1.recording"));
        Assert.True(shown("lvl_cleared"));
    }

    [Fact]
    public void level_11_takes_a_photo_and_clears_5_s_later()
    {
        level(9);
        run("goto lvl_11_point_2");
        // FreezePosition | FreezeRotation is 14 | 112 = 126, the same value as FreezeAll.
        Assert.Equal(RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation, player_body().constraints);
        Assert.True(shown("lvl_11_point_2.pic_on") && shown("lvl_11_point_2.cam"));
        Assert.False(shown("player_controls") || shown("lvl_11_point_2"));
        run("wait 5");
        Assert.False(shown("lvl_11_point_2.pic_on"));
        Assert.True(shown("lvl_cleared"));
        Assert.Equal(10, PlayerPrefs.GetInt("lvl_clear"));
    }

    [Theory]
    [InlineData("Player", "lvl_12_final_line.pic_on", "lvl_cleared")]
    [InlineData("AI", "lvl_12_final_line.pic_2_on", "lvl_failed")]
    public void level_12_van_race_is_won_or_lost_at_the_final_line(string first, string picture, string panel)
    {
        // Index 10 is level_12, the last entry of levels.
        level(10);
        run("goto lvl_12_point_1");
        Assert.True(shown("car_controls") && shown("lvl_12_point_1.van_controles") && shown("lvl_12_point_1.brake_controls") && shown("lvl_12_point_1.oponent_van"));
        Assert.False(shown("TouchPad"));
        // Engine.Touch gives every running script's OnTriggerEnter a new object with this tag, so
        // Player or AI stands for who reaches the line first.
        run("hit " + first);
        Assert.True(shown(picture));
        run("wait 5.9");
        Assert.False(shown(panel));
        run("wait 0.1");
        Assert.True(shown(panel));
    }

    [Fact]
    public void touching_a_cone_fails_the_level_2_s_later()
    {
        level(3);
        // 1.9 s is 95 frames, and with the frames of hit and wait the check falls just before the
        // 2 s delay.
        run("hit cone", "wait 1.9");
        Assert.False(shown("lvl_failed"));
        run("wait 0.1");
        Assert.True(shown("lvl_failed"));
        Assert.False(shown("screen_btns"));
    }

    [Theory]
    [InlineData(0, "lvl1_endpoint.female_candidate", "lvl1_endpoint.male_candidate")]
    [InlineData(1, "lvl1_endpoint.male_candidate", "lvl1_endpoint.female_candidate")]
    public void the_interview_candidate_follows_the_reporter(int reporter, string candidate, string other)
    {
        level(0);
        // Saved after the level has started, so the candidate shown depends on a value read at the
        // goto or the click.
        PlayerPrefs.SetInt("player", reporter);
        run("goto lvl1_endpoint", "click onclick_interview_btn");
        Assert.True(shown(candidate));
        Assert.False(shown(other));
    }

    /// <summary>
    /// The rows put lvl_4_point_1's edge at 0.5 and lvl4_point_3's at 0.2 on each axis: 0.49 and
    /// 0.19 fire, a point exactly on the edge along x or z does not.
    /// </summary>
    [Theory]
    [InlineData("lvl_4_point_1", 0.49f, -0.49f, true)]
    [InlineData("lvl_4_point_1", 0.5f, 0f, false)]
    [InlineData("lvl_4_point_1", 0f, -0.5f, false)]
    [InlineData("lvl4_point_3", 0.19f, -0.19f, true)]
    [InlineData("lvl4_point_3", -0.2f, 0f, false)]
    [InlineData("lvl4_point_3", 0f, 0.2f, false)]
    public void a_point_fires_only_strictly_inside_its_zone(string point, float x, float z, bool fires)
    {
        level(3);
        if (point == "lvl4_point_3")
        {
            // lvl4_point_3 starts hidden and only point 2 shows it, so the first two points are
            // passed before it can be tested.
            run("goto lvl_4_point_1", "goto lvl_4_point_secnd");
        }
        // Around the origin, so that the offsets stay exact in float.
        find(point).transform.position = new Vector3(0, 0, 0);
        find("Player").transform.position = new Vector3(x, 0, z);
        // wait 0 rounds to no frames, so only run's own single frame checks the new positions.
        run("wait 0");
        // A point that fires hides itself, so fires must equal not shown.
        Assert.Equal(fires, !shown(point));
    }
}
