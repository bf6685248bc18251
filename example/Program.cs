using System;
using UnityEngine;

/// <summary>
/// Starts the game at the main menu and plays it from the commands on standard input.
/// </summary>
static class Program
{
    static void Main()
    {
        example_host host = new example_host();
        string line;
        while (host.running && (line = Console.ReadLine()) != null)
        {
            host.run(line);
        }
        // As the engine does when the game quits.
        PlayerPrefs.Save();
    }
}
