// Stand-in for Unity's small services and components (Time, Random, Debug, PlayerPrefs, Input,
// Camera, SpriteRenderer, AudioSource, AndroidJavaProxy): the members the game's scripts call.
// No drawing and no sound output. It is not the engine; see the README.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        // HOST
        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        // The upper bound is excluded.
        public static int Range(int min, int max)
        {
            return max <= min ? min : generator.Next(min, max);
        }
    }

    // The log goes to standard error, as a built game writes its log file.
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void DrawLine(Vector3 start, Vector3 end)
        {
        }
    }

    // Kept in memory; a missing key reads 0 or "".
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static int GetInt(string key)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static string GetString(string key)
        {
            string value;
            return strings.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            strings[key] = value;
        }

        public static bool HasKey(string key)
        {
            return ints.ContainsKey(key) || strings.ContainsKey(key);
        }

        // HOST
        public static void DeleteAll()
        {
            ints.Clear();
            strings.Clear();
        }
    }

    // The keyboard's axes, as the host sets them.
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }

        // HOST
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }
    }

    // Orthographic: a fixed view around the camera's position.
    public class Camera : Behaviour
    {
        const float orthographicSize = 5f;
        const float aspect = 16f / 9f;

        public static Camera main
        {
            get
            {
                GameObject o = GameObject.FindGameObjectWithTag("MainCamera");
                return o == null ? null : o.GetComponent<Camera>();
            }
        }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f, (p.y - c.y) / (2 * orthographicSize) + 0.5f, p.z - c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (v.x - 0.5f) * 2 * orthographicSize * aspect, c.y + (v.y - 0.5f) * 2 * orthographicSize, c.z + v.z);
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        bool playing;
        bool paused;

        // HOST
        public bool isPlaying
        {
            get { return playing && !paused; }
        }

        public void Play()
        {
            playing = true;
            paused = false;
        }

        public void Stop()
        {
            playing = false;
        }

        public void Pause()
        {
            paused = true;
        }

        public void UnPause()
        {
            paused = false;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    // The Java interface's name is kept; the Java side's calls arrive through Invoke.
    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface)
        {
            this.javaInterface = javaInterface;
        }

        // HOST: calls this proxy's method of that name, as the Java side does.
        public virtual object Invoke(string methodName, object[] args)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m.Invoke(this, args);
        }
    }
}
