// Shared set-up: the example's build list, cleared PlayerPrefs and a fresh scene load.
using System;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    // Loads the scene with cleared PlayerPrefs but for one stored use of each item owned.
    public static void Load(object scene, params string[] owned)
    {
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        foreach (string key in owned)
        {
            PlayerPrefs.SetInt(key, 1);
        }
        Random.InitState(1);
        Time.timeScale = 1;
        foreach (string axis in new[] { "Horizontal", "Vertical", "Horizontal2", "Vertical2" })
        {
            Input.SetAxis(axis, 0);
            CrossPlatformInputManager.SetAxis(axis, 0);
        }
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Application.systemLanguage = SystemLanguage.English;
        Reload(scene);
    }

    public static void Reload(object scene)
    {
        if (scene is int)
        {
            SceneManager.LoadScene((int)scene);
        }
        else
        {
            SceneManager.LoadScene((string)scene);
        }
        Engine.Frame();
    }

    // Clicks an active button as a user would, then lets a frame pass.
    public static void Click(string name)
    {
        Button button = Find<Button>(name);
        Assert.True(button != null, "no active button " + name);
        button.onClick.Invoke();
        Engine.Frame();
    }

    public static T Find<T>(string name) where T : Component
    {
        foreach (T found in Object.FindObjectsOfType<T>())
        {
            if (found.name == name)
            {
                return found;
            }
        }
        return null;
    }

    // An object by its path from an active object, as "Levels1/Level2/LuckBTN"; shown when it and
    // its parents are active.
    public static GameObject At(string path)
    {
        string[] names = path.Split('/');
        GameObject o = GameObject.Find(names[0]);
        for (int i = 1; i < names.Length && o != null; i++)
        {
            Transform child = o.transform.Find(names[i]);
            o = child == null ? null : child.gameObject;
        }
        return o;
    }

    public static bool Shown(string path)
    {
        GameObject o = At(path);
        return o != null && o.activeInHierarchy;
    }

    public static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    // The player strikes, toward the enemy and back each second, until done or the strikes run out.
    public static void Strike(int strikes, Func<bool> done)
    {
        for (int i = 0; i < strikes && !done(); i++)
        {
            CrossPlatformInputManager.SetAxis("Horizontal", 1);
            Wait(0.5f);
            CrossPlatformInputManager.SetAxis("Horizontal", -1);
            Wait(0.5f);
        }
        CrossPlatformInputManager.SetAxis("Horizontal", 0);
    }

    public static void Wait(float seconds)
    {
        Engine.Run(seconds);
    }
}
