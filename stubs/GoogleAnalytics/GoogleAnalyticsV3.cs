// Stand-in for the Google Analytics plug-in: a component that prints what it would record. No data
// is sent anywhere. See the README.
using System;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
    public void StartSession()
    {
        Console.WriteLine("[analytics session started]");
    }

    public void LogScreen(string title)
    {
        Console.WriteLine("[analytics screen " + title + "]");
    }
}
