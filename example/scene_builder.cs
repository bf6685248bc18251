using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the menu (scene 0) and the game (scene 1) in code, the way their scene files would set
/// them up. Objects are named after their field and index (select_btn[3]), checkpoints after their
/// script, and a script's other objects after the script and field (lvl_9_point_1.record).
/// </summary>
public static class scene_builder
{
    static level_manager lm;

    public static void build_menu()
    {
        menu_handler menu = new GameObject("menu_handler").AddComponent<menu_handler>();
        menu.menu_items = many("menu_items", 4);
        for (int i = 1; i < 4; i++)
        {
            menu.menu_items[i].SetActive(false);
        }
        menu.reporters = many("reporters", 2);
        menu.male_pent = many("male_pent", 3);
        menu.male_shirt = many("male_shirt", 3);
        menu.female_pent = many("female_pent", 3);
        menu.female_shirt = many("female_shirt", 3);
        menu.dresses = many("dresses", 4);
        // Each reporter's shirt tab shows first.
        menu.dresses[1].SetActive(false);
        menu.dresses[3].SetActive(false);
        menu.locks_btn = many("locks_btn", 8);
        menu.select_btn = many("select_btn", 8);
        Array.ForEach(menu.select_btn, b => b.SetActive(false));
        menu.amount_btn = many("amount_btn", 8);
        menu.no_vedio_availbe = make("no_vedio_availbe", false);
        menu.loading = make("loading", true, menu.menu_items[3]);
        menu.mick = make("mick");
        menu.lily = make("lily");
        menu.not_enough_cash = make("not_enough_cash", false);
        menu.coins = make("coins").AddComponent<Text>();
    }

    public static void build_game()
    {
        lm = new GameObject("level_manager").AddComponent<level_manager>();
        lm.screen_btns = make("screen_btns");
        lm.map = make("map");
        lm.car_controls = make("car_controls", false);
        lm.player_controls = make("player_controls");
        lm.lvl_cleared = make("lvl_cleared", false);
        lm.lvl_failed = make("lvl_failed", false);

        GameObject player = make("Player");
        player.tag = "Player";
        player.AddComponent<Rigidbody>();
        player.AddComponent<PatrolBehaviour>().enabled = false;
        player.AddComponent<lvl_fail_onclussion>().lm = lm;
        make("player_cam").tag = "player_cam";
        make("RCCCanvas").AddComponent<AudioSource>();
        make("TouchPad");

        int[] numbers = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 12 };
        lm.levels = Array.ConvertAll(numbers, n => make("level_" + n, false));
        GameObject[] level = new GameObject[13];
        for (int i = 0; i < numbers.Length; i++)
        {
            level[numbers[i]] = lm.levels[i];
        }

        lvl1_endpoint interview = checkpoint<lvl1_endpoint>(level[1], 1);
        interview.joystick = lm.player_controls;
        interview.talk = many("lvl1_endpoint.talk", 9, false, level[1]);
        checkpoint<lvl2_photo_point1>(level[2], 1);
        checkpoint<lvl_3_point>(level[3], 1);
        checkpoint<lvl3_endpoint>(level[3], 2).park = make("lvl3_endpoint.park", true, level[3]).AddComponent<Image>();

        // Levels 4 to 8: point 1 and 2 swap the controls, point 2 shows point 3, point 3 ends it.
        Type[,] points =
        {
            { typeof(lvl_4_point_1), typeof(lvl_4_point_secnd), typeof(lvl4_point_3) },
            { typeof(lvl5_point_1), typeof(lvl5_point_2), typeof(lvl5_point_3) },
            { typeof(lvl6_point_1), typeof(lvl6_point_2), typeof(lvl_6_point_3) },
            { typeof(lvl_7_point_1), typeof(lvl7_point_2), typeof(lvl7_point_3) },
            { typeof(lvl_8_point_1), typeof(lvl_8_point_2), typeof(lvl_8_point_3) }
        };
        for (int n = 4; n <= 8; n++)
        {
            checkpoint(points[n - 4, 0], level[n], 1);
            MonoBehaviour second = checkpoint(points[n - 4, 1], level[n], 2);
            MonoBehaviour last = checkpoint(points[n - 4, 2], level[n], 3);
            last.gameObject.SetActive(false);
            FieldInfo next = second.GetType().GetField(n == 4 ? "point_3" : "lvl5_point_3");
            next.SetValue(second, last.gameObject);
            if (n != 6)
            {
                last.gameObject.AddComponent<bl_MiniMapItem>();
            }
        }

        checkpoint<lvl_9_point_1>(level[9], 1);
        checkpoint<lvl_11_point_2>(level[11], 1);
        checkpoint<lvl_12_point_1>(level[12], 1);
        checkpoint<lvl_12_final_line>(level[12], 2);

        foreach (GameObject o in Engine.objects.ToArray())
        {
            Array.ForEach(o.GetComponents<MonoBehaviour>(), fill);
        }
    }

    static GameObject make(string name, bool shown = true, GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        o.SetActive(shown);
        o.transform.SetParent(parent == null ? null : parent.transform);
        return o;
    }

    static GameObject[] many(string field, int count, bool shown = true, GameObject parent = null)
    {
        GameObject[] objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objects[i] = make(field + "[" + i + "]", shown, parent);
        }
        return objects;
    }

    static T checkpoint<T>(GameObject level, int order) where T : MonoBehaviour
    {
        return (T)checkpoint(typeof(T), level, order);
    }

    /// <summary>
    /// A checkpoint is its own marker, on the ground at a spot of its own: the level's row of
    /// markers lies 3 apart, away from where the player starts.
    /// </summary>
    static MonoBehaviour checkpoint(Type script, GameObject level, int order)
    {
        GameObject marker = make(script.Name, true, level);
        marker.transform.position = new Vector3(3 * order, 0, 3 * Array.IndexOf(lm.levels, level) + 3);
        MonoBehaviour checkpoint_script = (MonoBehaviour)marker.AddComponent(script);
        foreach (string field in new[] { "pickPoint", "point" })
        {
            script.GetField(field)?.SetValue(checkpoint_script, marker);
        }
        return checkpoint_script;
    }

    /// <summary>
    /// Points every lm at the scene's level_manager, and gives each GameObject field still unset
    /// (cameras, buttons, pictures) a hidden object of its own. player and player_camera stay
    /// unset: the scripts find them by tag.
    /// </summary>
    static void fill(MonoBehaviour script)
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(level_manager))
            {
                field.SetValue(script, lm);
            }
            else if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null && field.Name != "player" && field.Name != "player_camera")
            {
                field.SetValue(script, make(script.GetType().Name + "." + field.Name, false, script.transform.parent.gameObject));
            }
        }
    }
}
