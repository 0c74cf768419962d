// Stand-in for the Unity engine's built-in components the scripts use: Camera (with Screen),
// Collider, AudioSource, Animation and GUIText. Nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Component
    {
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public bool orthographic;
        public float orthographicSize = 5f;

        /// <summary>
        /// The camera of the active "Main Camera" object, the name Unity gives the main camera.
        /// </summary>
        public static Camera main
        {
            get
            {
                GameObject o = GameObject.Find("Main Camera");
                return o == null ? null : o.GetComponent<Camera>();
            }
        }

        /// <summary>
        /// Orthographic projection through the camera's transform into its rect of the screen, in pixels.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float w = rect.width * Screen.width;
            float h = rect.height * Screen.height;
            float pixels = h / (2f * orthographicSize);
            return new Vector3(rect.x * Screen.width + w / 2f + v.x * pixels, rect.y * Screen.height + h / 2f + v.y * pixels, v.z);
        }
    }

    public static class Screen
    {
        public static int width { get { return 960; } }
        public static int height { get { return 640; } }
    }

    /// <summary>
    /// A trigger: the host tells OnTriggerEnter when two enabled colliders come within the sum of their radii.
    /// </summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public float radius = 1f;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class AnimationState
    {
        public float speed = 1f;
    }

    public class Animation : Component
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        /// <summary>
        /// Null for a clip the animation does not hold, as in Unity.
        /// </summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                states.TryGetValue(name, out s);
                return s;
            }
        }

        /// <summary>
        /// The host's side: a clip that the scene gives this animation.
        /// </summary>
        public void AddClip(string name)
        {
            states[name] = new AnimationState();
        }

        public bool Play(string animation)
        {
            if (!states.ContainsKey(animation))
            {
                return false;
            }
            playing = animation;
            return true;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }

    public class GUIText : Component
    {
        public string text;
    }
}
