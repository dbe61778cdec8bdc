// Plays the engine's part: loads scenes and runs a frame for each line of input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
    /// <summary>
    /// Holds the loaded level's scripts in the order they were added, and each frame runs them in
    /// that order.
    /// </summary>
    static readonly List<MonoBehaviour> scene = new();

    public static void Main()
    {
        // With the invariant culture, float.Parse accepts "1.5" and the output uses a dot whatever
        // the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Screen.width = 800;
        Screen.height = 600;
        Load(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var command = words.FirstOrDefault();
            // Key and click are set again on every line, so a press lasts one frame. An empty line
            // gives a null command and still runs a frame.
            Input.key = command == "escape" ? KeyCode.Escape : KeyCode.None;
            Input.click = command == "click" ? new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0f) : null;
            if (command == "wait")
            {
                Time.time += float.Parse(words[1]);
            }
            else if (command == "platform")
            {
                var platform = new movement { direction = words[1], speed = int.Parse(words[2]), distance = int.Parse(words[3]) };
                platform.transform.position = new Vector3(float.Parse(words[4]), float.Parse(words[5]), 0f);
                Add(platform);
            }

            // The level is kept so that a LoadLevel call made during this frame can be detected
            // afterwards.
            var level = Application.loadedLevel;
            Application.openedURL = null;
            // Every script's Update runs before any script's OnGUI.
            scene.ForEach(script => Call(script, "Update"));
            scene.ForEach(script => Call(script, "OnGUI"));
            // Quit is checked first, so a frame that both quits and opens a link prints only
            // "quit".
            if (Application.quitCalled)
            {
                Console.WriteLine("quit");
                return;
            }

            if (Application.openedURL != null)
                Console.WriteLine("open " + Application.openedURL);
            // The new scene's scripts get their first Update on the next input line. The positions
            // printed below then come from the new scene.
            if (Application.loadedLevel != level)
                Load(Application.loadedLevel);
            foreach (var platform in scene.OfType<movement>())
            {
                var position = platform.transform.position;
                // "0.##" prints at most two decimals, so 3 prints as "3" and 2.333 as "2.33".
                Console.WriteLine($"({position.x:0.##}, {position.y:0.##}, {position.z:0.##})");
            }
        }
    }

    // The levels' scenes start empty.
    static void Load(int index)
    {
        Console.WriteLine("scene " + index);
        Application.loadedLevel = index;
        scene.Clear();
        if (index == 0)
            Add(new MainMenu());
        else if (index == 1)
            Add(new Select());
    }

    static void Add(MonoBehaviour script)
    {
        scene.Add(script);
        // Start runs as soon as a script is added, before its first Update.
        Call(script, "Start");
    }

    /// <summary>
    /// GetMethod finds public methods only. A script without the named method is skipped through
    /// ?., and the null argument list fits a method with no parameters.
    /// </summary>
    static void Call(MonoBehaviour script, string name) => script.GetType().GetMethod(name)?.Invoke(script, null);
}
