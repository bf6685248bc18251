// Stand-in for the Unity engine's Time, PlayerPrefs, Application, Rigidbody, Collider and
// AudioSource: only the members the scripts call.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Assigned by Engine.Step in this stub, while in Unity deltaTime and time are read-only.
        /// </summary>
        public static float deltaTime;
        public static float timeScale = 1f;
        public static float time;
    }

    /// <summary>
    /// One int per key, 0 when missing, written by Save to PlayerPrefs.txt in the folder the game
    /// runs from.
    /// </summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> saved()
        {
            if (values == null)
            {
                values = new Dictionary<string, int>();
                if (File.Exists(file))
                {
                    foreach (string line in File.ReadAllLines(file))
                    {
                        string[] pair = line.Split('=');
                        values[pair[0]] = int.Parse(pair[1]);
                    }
                }
            }
            return values;
        }

        public static int GetInt(string key)
        {
            int value;
            return saved().TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved()[key] = value;
        }

        public static void DeleteAll()
        {
            saved().Clear();
            Save();
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in saved())
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(file, lines);
        }
    }

    public static class Application
    {
        /// <summary>
        /// Told when the game quits.
        /// </summary>
        public static System.Action quitting;

        /// <summary>
        /// Only prints the URL, where Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url)
        {
            System.Console.WriteLine("open " + url);
        }

        public static void Quit()
        {
            // Only raises quitting and ends nothing itself, where a Unity player closes.
            quitting?.Invoke();
        }
    }

    [System.Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class Collider : Component
    {
    }

    public class AudioSource : Behaviour
    {
    }
}
