using System;
using UnityEngine;

[Serializable] public partial class FpsDisplay : MonoBehaviour
{
    public float updateInterval;
    public float lastInterval;
    public int frames;
    public GUIText gui;

    public FpsDisplay ()
    {
        updateInterval = 1;
    }

    public virtual void Start ()
    {
        // Unaffected by Time.timeScale, so timing continues while paused.
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    public virtual void OnDisable ()
    {
        // Also false once already destroyed.
        if (gui)
            global::UnityEngine.Object.DestroyImmediate (gui.gameObject);
    }

    public virtual void Update ()
    {
    }

    public virtual void Main ()
    {
    }
}
