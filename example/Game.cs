// The start plays the engine's part; engine scenes are not written but filled here.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    public static void Main()
    {
        Load(0);
        // Ends when Application.hasQuit is set or input runs out, as ReadLine then returns null.
        while (!Application.hasQuit && Console.ReadLine() is string line)
        {
            // Fetched for each line since loading clears Engine.objects; each scene builder adds
            // its Scenes holder first.
            Scenes scenes = Engine.objects[0].GetComponent<Scenes>();
            if (line is "play" or "menu")
                scenes.SceneLoader(line == "play" ? 1 : 0);
            else if (line == "exit")
                scenes.Exit();
            else if (line is "left" or "right")
                Drive(0.52f, line == "left" ? KeyCode.LeftAlt : KeyCode.AltGr);
            else if (float.TryParse(line, out float seconds))
                Drive(seconds);
            foreach (GameObject o in Engine.objects)
                Console.WriteLine($"{o.tag} {o.transform.position.x:0.#} {o.transform.position.z:0.#} {o.GetComponent<Text>()?.enabled}");
        }
    }

    public static void Load(int scene)
    {
        // Index 0 builds the menu and index 1 the road; LoadScene clears Engine.objects before
        // calling the builder.
        SceneManager.buildSettings = [() => Add("Menu", 0, 0, new Scenes()), Road];
        SceneManager.LoadScene(scene);
    }

    static void Road()
    {
        // One Text goes both to the Caution object and to the player's caution field.
        Text caution = new();
        Add("Caution", -10, 0, new Scenes(), caution);
        // The player must stay at index 1, where the tests look it up.
        Add("Player", 0, 0, new PlayerMovement { speed = 20, caution = caution }, new AudioSource(), new Animator());
        Add("Road", 0, 0, new Movement());
        Add("Ditch", 6, -100, new Movement());
        GameObject[] variants = new GameObject[2];
        // The barrier variants are built but not passed to Add, so they stay out of
        // Engine.objects.
        for (int i = 0; i < 2; i++)
            variants[i] = new GameObject("Barrier", default, new Movement(), new Destroyer { lifeTime = 5 });
        Add("Spawner", 0, 40, new Spawner { barrierVariants = variants });
        Add("SpawnPoint", 3, 30, new Barrier { barriers = variants });
    }

    static void Add(string tag, float x, float z, params Component[] components)
    {
        Engine.objects.Add(new GameObject(tag, new Vector3(x, 0, z), components));
    }

    public static void Drive(float seconds, KeyCode key = default)
    {
        // Fifty steps per second, rounded: 0.52 seconds gives 26 steps, with the key pressed on
        // the first step only.
        for (int i = 0; i < Math.Round(seconds * 50); i++)
            Engine.Step(i == 0 ? key : KeyCode.None);
    }
}
