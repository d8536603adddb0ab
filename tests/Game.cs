// Shared set-up: the example's build list, cleared PlayerPrefs and a fresh scene load.
using System.Reflection;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    public static void Load(object scene, int seed = 1)
    {
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        Random.InitState(seed);
        Time.timeScale = 1;
        typeof(Appodeal).GetField("client", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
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

    public static bool Shown(string name)
    {
        GameObject o = GameObject.Find(name);
        return o != null;
    }

    public static void Wait(float seconds)
    {
        Engine.Run(seconds);
    }
}
