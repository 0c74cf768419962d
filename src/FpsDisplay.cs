/*
 * Counts frames and, once per updateInterval seconds of unscaled real time, writes their average
 * rate to a GUIText it creates when none exists; disabling the component destroys that object, and
 * a later report makes a new one.
 */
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
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    public virtual void OnDisable ()
    {
        if (gui)
            global::UnityEngine.Object.DestroyImmediate (gui.gameObject);
    }

    public virtual void Update ()
    {
        ++frames;
        float timeNow = Time.realtimeSinceStartup;
        if (timeNow > lastInterval + updateInterval)
        {
            if (!gui)
            {
                GameObject go = new GameObject ("FPS Display", typeof (GUIText));
                gui = go.guiText;
            }
            // For example, 90 frames over 1.5 seconds gives 60.00 FPS.
            float fps = frames / (timeNow - lastInterval);
            gui.text = fps.ToString ("f2") + " FPS";
            // Resetting both values starts the next window from now.
            frames = 0;
            lastInterval = timeNow;
        }
    }

    public virtual void Main ()
    {
    }
}
