// Stand-in for the Unity engine's static services (Time, Input, Random, Resources, PlayerPrefs,
// Debug), WaitForSeconds and the attributes the scripts carry.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The host's step times timeScale.
        /// </summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
        /// <summary>
        /// The sum of the host's unscaled steps; the stand-in has no clock, so runs repeat.
        /// </summary>
        public static float realtimeSinceStartup { get; internal set; }
    }

    public enum TouchPhase
    {
        Began
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static int touches;

        public static int touchCount { get { return touches; } }

        public static Touch GetTouch(int index)
        {
            return new Touch { phase = TouchPhase.Began };
        }
    }

    public static class Random
    {
        internal static System.Random numbers = new System.Random(1);

        /// <summary>
        /// From min to max, max excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return numbers.Next(min, max);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// There are no assets here: a blank placeholder named after the path, kept out of the scene.
        /// </summary>
        public static Object Load(string path)
        {
            return new GameObject(path, false);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> prefs = new Dictionary<string, string>();

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }

        public static string GetString(string key)
        {
            string value;
            return prefs.TryGetValue(key, out value) ? value : "";
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
