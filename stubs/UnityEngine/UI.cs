// Stand-in for Unity's UI (UnityEngine.UI Text, Image, InputField, Button and the onClick event):
// the members the game's scripts call, and Button for the host to click. No drawing. It is not the
// engine; see the README.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            calls.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in calls)
            {
                call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class InputField : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
        public Color color = Color.white;
        public Sprite sprite;
    }

    // HOST: a scene wires a button to one or more handlers.
    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }
}
