// The engine's part, which Unity does in the app: it builds the loaded level's objects with the scripts
// on them, calls Start, and sends OnMouseDown and OnMouseUp to the object whose name is typed.
using System;
using System.Collections.Generic;
using UnityEngine;

class Program
{
    /// <summary>
    /// Built objects of the current level, in order; Build empties it before building.
    /// </summary>
    static List<GameObject> scene = new List<GameObject>();
    // the objects that can be touched, each with the plane it sits on, if any
    static List<(GameObject button, GameObject plane)> touchable = new List<(GameObject, GameObject)>();

    /// <summary>
    /// Every object goes into scene; unless touch is false it also goes into touchable with its
    /// plane, so Main can list it.
    /// </summary>
    static GameObject Add(string name, GameObject plane = null, bool touch = true)
    {
        GameObject created = new GameObject(name);
        scene.Add(created);
        if (touch)
        {
            touchable.Add((created, plane));
        }
        return created;
    }

    static void Build(string level)
    {
        // Emptied first so the last level's objects can't be listed or touched.
        scene.Clear();
        touchable.Clear();
        if (level == "main")
        {
            // Shared by the three main buttons, hidden and never listed itself.
            GameObject thisbutton = Add("thisbutton", touch: false);
            thisbutton.SetActive(false);
            foreach (string name in new[] { "Level1", "more", "appreciate" })
            {
                Add(name).AddComponent<mainbuttons>().thisbutton = thisbutton;
            }
        }
        else
        {
            yesnobuttons panel = Add("yesnobuttons", touch: false).AddComponent<yesnobuttons>();
            // Hidden at first, so yes and no stay off screen until it is shown.
            panel.plane = Add("plane", touch: false);
            panel.plane.SetActive(false);
            List<GameObject> allbuttons = new List<GameObject>();
            foreach (string name in new[] { "Level1", "level2", "level3", "main", "yes", "no" })
            {
                // Only yes and no sit on the plane; every other tab goes into allbuttons.
                bool onplane = name == "yes" || name == "no";
                GameObject button = Add(name, onplane ? panel.plane : null);
                button.AddComponent<buttons>().yesnobuttons1 = panel;
                if (!onplane)
                {
                    allbuttons.Add(button);
                }
            }
            soundobject soundobject1 = Add("soundobject", touch: false).AddComponent<soundobject>();
            for (int k = 1; k <= 3; k++)
            {
                GameObject sound = Add("sound" + k);
                sound.AddComponent<AudioSource>();
                sound.AddComponent<soundbuttons>().soundobject1 = soundobject1;
                allbuttons.Add(sound);
            }
            // For any level other than main it holds Level1, level2, level3, main, sound1, sound2
            // and sound3, seven objects.
            panel.allbuttons = allbuttons.ToArray();
        }
        // Start is sent only after every object exists and its fields are linked.
        foreach (GameObject created in scene.ToArray())
        {
            created.SendMessage("Start");
        }
    }

    static void Main()
    {
        // loaded starts at 0 and LoadLevel makes levelsLoaded 1, so the first pass builds main.
        int loaded = 0;
        Application.LoadLevel("main");
        while (true)
        {
            string level = Application.loadedLevelName;
            // Comparing the count, not the name, rebuilds also when a touch loads the level
            // already shown.
            if (loaded != Application.levelsLoaded)
            {
                loaded = Application.levelsLoaded;
                Build(level);
            }
            List<GameObject> onscreen = new List<GameObject>();
            foreach ((GameObject button, GameObject plane) in touchable)
            {
                if (button.activeSelf && (plane == null || plane.activeSelf))
                {
                    onscreen.Add(button);
                }
            }
            // On the main level this prints "main: Level1 more appreciate".
            Console.WriteLine(level + ": " + string.Join(" ", onscreen.ConvertAll(button => button.name)));
            string name = Console.ReadLine();
            // ReadLine gives null at the end of input, which ends the loop.
            if (name == null)
            {
                return;
            }
            // An unknown name leaves touched null, so nothing is sent.
            GameObject touched = onscreen.Find(button => button.name == name.Trim());
            touched?.SendMessage("OnMouseDown");
            touched?.SendMessage("OnMouseUp");
        }
    }
}
