// The start: loads scene 0 of the build list and plays the game from typed commands, one a line.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Program
{
    /// <summary>
    /// Ends the read loop in Main; it is set by the quit command and, through the quitting hook,
    /// whenever a script calls Application.Quit.
    /// </summary>
    static bool quit;

    public static void Main()
    {
        Scenes.Register();
        Application.quitting += () => quit = true;
        // LoadScene only records the pending index. The Frame call that follows builds scene 0,
        // which is Splash because Register adds it first, and runs Start on its scripts before the
        // first command is read.
        SceneManager.LoadScene(0);
        Engine.Frame();
        Console.WriteLine("Commands: click BUTTON, type FIELD TEXT, key AXIS VALUE, stick AXIS VALUE, net on|off, wait SECONDS, show, quit");
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            // Splitting into at most three words keeps the rest of the line whole, so "type Name
            // hello world" sets the text "hello world". A blank line gives no words and is
            // skipped.
            string[] words = line.Trim().Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (words.Length > 0)
                {
                    Run(words);
                }
            }
            catch (Exception e)
            {
                // A missing word or a number that doesn't parse throws here. For example, "wait"
                // alone gives an IndexOutOfRangeException. The error is printed and the next line
                // is read. InnerException unwraps an error that arrived wrapped by a reflection
                // call.
                Console.Error.WriteLine(e.InnerException ?? e);
            }
        }
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "click":
                Button button = Find<Button>(words[1]);
                if (button == null)
                {
                    Console.WriteLine("no button " + words[1]);
                    return;
                }
                // The listeners run directly, in the order they were added. The frame that follows
                // lets a scene load they asked for take place before the next command.
                button.onClick.Invoke();
                Engine.Frame();
                break;
            case "type":
                InputField field = Find<InputField>(words[1]);
                if (field == null)
                {
                    Console.WriteLine("no field " + words[1]);
                    return;
                }
                // No frame runs after typing. With no text word, the field is emptied.
                field.text = words.Length > 2 ? words[2] : "";
                break;
            case "key":
                Input.SetAxis(words[1], Number(words[2]));
                break;
            case "stick":
                CrossPlatformInputManager.SetAxis(words[1], Number(words[2]));
                break;
            case "net":
                Application.internetReachability = words[1] == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
                break;
            case "wait":
                // Engine.Run rounds seconds / 0.02 to whole frames: "wait 1" runs 50 frames, while
                // "wait 0.01" rounds 0.5 to the even 0 and runs none.
                Engine.Run(Number(words[1]));
                break;
            case "show":
                Show();
                break;
            case "quit":
                quit = true;
                break;
            default:
                Console.WriteLine("unknown command " + words[0]);
                break;
        }
    }

    static float Number(string text)
    {
        // The invariant culture makes "0.5" read the same on every machine. Text that isn't a
        // number throws a FormatException, which Main prints.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static T Find<T>(string name) where T : Behaviour
    {
        foreach (T found in UnityEngine.Object.FindObjectsOfType<T>())
        {
            // Disabled components are passed over. Among several enabled ones with the name, the
            // first that FindObjectsOfType gives wins, so a name used twice, such as BackMenu,
            // reaches only one of them.
            if (found.name == name && found.enabled)
            {
                return found;
            }
        }
        return null;
    }

    // What the screen shows: each active panel or mark, label, entry field, image fill and sprite with
    // its place, then the buttons and the sounds playing.
    static void Show()
    {
        Console.WriteLine("[" + Application.loadedLevelName + "]");
        foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
        {
            // Only the direct parent's name is prefixed, so two labels with the same name under
            // parents with the same name print alike.
            string name = (t.parent == null ? "" : t.parent.name + "/") + t.name;
            Text text = t.GetComponent<Text>();
            InputField field = t.GetComponent<InputField>();
            Image image = t.GetComponent<Image>();
            SpriteRenderer sprite = t.GetComponent<SpriteRenderer>();
            // Only the first kind found is printed for an object, in this order: text, then field,
            // then enabled image, then sprite.
            if (text != null)
            {
                Console.WriteLine("  " + name + ": " + text.text.Trim());
            }
            else if (field != null)
            {
                Console.WriteLine("  " + name + ": [" + field.text + "]");
            }
            else if (image != null && image.enabled)
            {
                Console.WriteLine("  " + name + ": fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
            }
            else if (sprite != null)
            {
                Console.WriteLine("  " + name + " (" + t.position.x.ToString("0.0", CultureInfo.InvariantCulture) + ", "
                    + t.position.y.ToString("0.0", CultureInfo.InvariantCulture) + ") " + (sprite.sprite == null ? "" : sprite.sprite.name));
            }
            else if (t.GetComponent<Behaviour>() == null && t.GetComponent<Rigidbody2D>() == null)
            {
                Console.WriteLine("  " + name);
            }
        }
        string buttons = "";
        foreach (Button b in UnityEngine.Object.FindObjectsOfType<Button>())
        {
            buttons += " " + b.name;
        }
        Console.WriteLine("  buttons:" + buttons);
        string sounds = "";
        foreach (AudioSource a in UnityEngine.Object.FindObjectsOfType<AudioSource>())
        {
            sounds += a.isPlaying ? " " + a.name : "";
        }
        Console.WriteLine("  sounds:" + sounds);
    }
}
