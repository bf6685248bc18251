using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads scene 0, runs frames of 1/50 s and takes one command a line.
/// After the first frame and after each command it prints the objects shown (+NAME) and hidden
/// (-NAME) and the texts changed (NAME: TEXT).
/// </summary>
public class example_host
{
    public const float frame_time = 1f / 50f;
    public bool running = true;

    Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool>();
    Dictionary<Text, string> texts = new Dictionary<Text, string>();

    public example_host()
    {
        SceneManager.sceneLoaded = build;
        Application.quitting = () => running = false;
        SceneManager.LoadScene(0);
        Engine.LoadPendingScene();
        frame();
    }

    /// <summary>
    /// click METHOD [N], goto NAME, hit TAG or wait SECONDS; then one frame.
    /// </summary>
    public void run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "goto")
        {
            GameObject spot = Engine.objects.Find(o => o.name == words[1]);
            if (spot == null)
            {
                Console.WriteLine("no object " + words[1]);
                return;
            }
            Engine.objects.Find(o => o.tag == "Player").transform.position = spot.transform.position;
        }
        else if (words.Length == 2 && words[0] == "hit")
        {
            Engine.Touch(words[1]);
        }
        else if (words.Length == 2 && words[0] == "wait")
        {
            for (int i = (int)Math.Round(float.Parse(words[1]) / frame_time); i > 0; i--)
            {
                Engine.Step(frame_time);
            }
        }
        else if (words.Length >= 2 && words[0] == "click")
        {
            object[] args = words.Length > 2 ? new object[] { int.Parse(words[2]) } : new object[0];
            foreach (MonoBehaviour script in Engine.active_scripts())
            {
                MethodInfo method = script.GetType().GetMethod(words[1], Array.ConvertAll(args, a => a.GetType()));
                method?.Invoke(script, args);
            }
        }
        else
        {
            Console.WriteLine("commands: click METHOD [N], goto NAME, hit TAG, wait SECONDS");
            return;
        }
        frame();
    }

    void frame()
    {
        Engine.Step(frame_time);
        report(true);
    }

    /// <summary>
    /// Remembers what each object shows, printing what changed since last time when print is set.
    /// </summary>
    void report(bool print)
    {
        foreach (GameObject o in Engine.objects)
        {
            bool was;
            if (print && shown.TryGetValue(o, out was) && was != o.activeSelf)
            {
                Console.WriteLine((o.activeSelf ? "+" : "-") + o.name);
            }
            shown[o] = o.activeSelf;
            Text text = o.GetComponent<Text>();
            if (text == null)
            {
                continue;
            }
            string old;
            if (print && texts.TryGetValue(text, out old) && old != text.text)
            {
                Console.WriteLine(o.name + ": " + text.text);
            }
            texts[text] = text.text;
        }
    }

    void build(Scene scene)
    {
        if (scene.buildIndex == 0)
        {
            scene_builder.build_menu();
        }
        else
        {
            scene_builder.build_game();
        }
        shown.Clear();
        texts.Clear();
        report(false);
    }
}
