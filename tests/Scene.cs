using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in's scene is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, with the run not paused.
/// </summary>
public abstract class Scene : IDisposable
{
    protected readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected Scene()
    {
        Host.Clear();
        PublicData.isGameSus = false;
        Console.SetOut(log);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected static GameObject Make(string name, float z = 0f, int layer = 0, GameObject parent = null)
    {
        GameObject g = new GameObject(name) { layer = layer };
        if (parent != null)
        {
            g.transform.parent = parent.transform;
        }
        g.transform.position = new Vector3(0f, 0f, z);
        return g;
    }

    /// <summary>
    /// Adds a component with its fields set before Awake, as a scene file does.
    /// </summary>
    protected static T Add<T>(GameObject g, params object[] fields) where T : Component
    {
        bool on = g.activeSelf;
        g.SetActive(false);
        T c = g.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2)
        {
            Host.Set(c, (string)fields[i], fields[i + 1]);
        }
        g.SetActive(on);
        return c;
    }

    protected static object Get(object o, string field)
    {
        return o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    protected static object Call(object o, string method, params object[] args)
    {
        return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
    }

    /// <summary>
    /// The clones placed from a Resources path.
    /// </summary>
    protected static GameObject[] Placed(string path)
    {
        return UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(g => g.name == path + "(Clone)").ToArray();
    }

    protected static GameObject[] Placed()
    {
        return UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(g => g.name.EndsWith("(Clone)")).ToArray();
    }

    /// <summary>
    /// "main" on layer 9 with MainManager; its targets are types 3, 5 and 7, two of each.
    /// </summary>
    protected static MainManager Runner(float z = 0f)
    {
        GameObject main = Make("main", z, 9);
        main.AddComponent<Collider>();
        return Add<MainManager>(main, "targets", new[] { new Vector2(3, 2), new Vector2(5, 2), new Vector2(7, 2) });
    }

    protected static ToyManager Toys(Transform allien)
    {
        return Add<ToyManager>(Make("ToyManager"), "allienT", allien);
    }
}
