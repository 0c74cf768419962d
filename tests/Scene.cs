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
        ToyManager.curLevel = 0;
        Console.SetOut(log);
    }

    /// <summary>
    /// Every message a script sends reaches a receiver.
    /// </summary>
    public void Dispose()
    {
        Console.SetOut(console);
        Assert.DoesNotContain("has no receiver", log.ToString());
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

    protected MainManager main;
    protected ToyManager toys;
    protected GameObject[] markers;

    /// <summary>
    /// The game's scene: the main camera, the sounds, the blood bar, ToyManager and the runner,
    /// "main" on layer 9, whose targets are types 3, 5 and 7, two of each.
    /// </summary>
    protected void World()
    {
        Make("Main Camera", -10f).AddComponent<Camera>();
        Make("hits").AddComponent<AudioSource>();
        Make("youqis").AddComponent<AudioSource>();
        GameObject bar = Make("BloodBar");
        markers = new GameObject[6];
        object[] fields = new object[12];
        for (int i = 0; i < 6; i++)
        {
            markers[i] = Make("blood", 0f, 0, bar);
            Host.Add<Blood>(markers[i], "b_t", Make("on", 0f, 0, markers[i]), "b_f", Make("off", 0f, 0, markers[i]));
            fields[2 * i] = "b" + (i + 1);
            fields[2 * i + 1] = markers[i];
        }
        Host.Add<BloodBar>(bar, fields);
        GameObject runner = Make("main", 0f, 9);
        runner.AddComponent<Collider>();
        main = Host.Add<MainManager>(runner, "targets", new[] { new Vector2(3, 2), new Vector2(5, 2), new Vector2(7, 2) });
        toys = Host.Add<ToyManager>(Make("ToyManager"), "allienT", runner.transform);
    }

    /// <summary>
    /// The markers, 1 where lit and 0 where dimmed.
    /// </summary>
    protected string Lit()
    {
        return string.Concat(markers.Select(m => ((GameObject)Get(m.GetComponent<Blood>(), "b_t")).activeSelf ? "1" : "0"));
    }

    /// <summary>
    /// A pickup or obstacle ahead of the runner, with what its Start looks up.
    /// </summary>
    protected static Component Ahead(Type type, float z, params object[] fields)
    {
        GameObject g = Make(type.Name, z);
        g.AddComponent<Collider>();
        g.AddComponent<AudioSource>();
        g.AddComponent<Animation>().AddClip("bao");
        Component c = g.AddComponent(type);
        for (int i = 0; i < fields.Length; i += 2)
        {
            Host.Set(c, (string)fields[i], fields[i + 1]);
        }
        return c;
    }

    protected static T Ahead<T>(float z, params object[] fields) where T : Component
    {
        return (T)Ahead(typeof(T), z, fields);
    }

    /// <summary>
    /// How many times the game logged that line.
    /// </summary>
    protected int Logged(string line)
    {
        return log.ToString().Split('\n').Count(l => l.Trim() == line);
    }
}
