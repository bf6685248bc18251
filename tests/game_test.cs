using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The scripts share static fields and PlayerPrefs, so every test runs in this one collection,
/// from PlayerPrefs.DeleteAll and a freshly built scene, playing the example host's commands.
/// </summary>
[Collection("scripts")]
public abstract class game_test
{
    protected StringWriter output = new StringWriter();
    protected example_host host;

    /// <summary>
    /// Starts at the main menu with these coins, as a fresh run of the game.
    /// </summary>
    protected void menu(int coins = 0)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("GameScore", coins);
        menu_handler.move_count = 0;
        Console.SetOut(output);
        host = new example_host();
    }

    /// <summary>
    /// Starts the game at the saved level index, from the menu's page 3.
    /// </summary>
    protected void level(int index, int coins = 0)
    {
        menu(coins);
        PlayerPrefs.SetInt("lvl_clear", index);
        run("click onclick_menu_items 3", "wait 5");
    }

    protected void run(params string[] commands)
    {
        foreach (string command in commands)
        {
            host.run(command);
        }
    }

    protected static GameObject find(string name)
    {
        return Engine.objects.Find(o => o.name == name);
    }

    protected static bool shown(string name)
    {
        return find(name).activeInHierarchy;
    }

    protected int printed(string line)
    {
        return Array.FindAll(output.ToString().Split('\n'), l => l.TrimEnd() == line).Length;
    }
}
