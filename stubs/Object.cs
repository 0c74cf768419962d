// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component and
// MonoBehaviour); Unity is not on this machine. Host.cs keeps the scene and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// False when null or destroyed, as in Unity.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            // Only this conversion sees destruction: == null stays false for a destroyed object
            // here, while Unity's == also reports it as null.
            return (object)o != null && !o.destroyed;
        }

        /// <summary>
        /// Clones a GameObject with its children and components; references inside the copy are
        /// pointed at the copy's own parts. The clone joins the scene and is awoken.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            // Only a GameObject clones here and any other Object fails this cast, while Unity
            // clones a component's whole GameObject and returns the copied component.
            GameObject copy = ((GameObject)original).Clone(map, original.name + "(Clone)");
            foreach (Object part in map.Values)
            {
                if (part is GameObject)
                {
                    Host.objects.Add((GameObject)part);
                }
                else if (!(part is Transform))
                {
                    for (Type t = part.GetType(); t != typeof(Component); t = t.BaseType)
                    {
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            Object value = f.GetValue(part) as Object;
                            if (value != null && map.ContainsKey(value))
                            {
                                f.SetValue(part, map[value]);
                            }
                        }
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (MonoBehaviour b in copy.Behaviours())
            {
                b.Wake();
            }
            return copy;
        }

        /// <summary>
        /// The active objects of the scene, or their components, of that type.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject g in Host.objects)
            {
                if (g.activeInHierarchy)
                {
                    if (type.IsInstanceOfType(g))
                    {
                        found.Add(g);
                    }
                    found.AddRange(g.components.FindAll(c => type.IsInstanceOfType(c)));
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// Removes the object at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Host.doomed.Add(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            Host.Remove(obj);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public int layer;
        public Transform transform { get; private set; }

        public GameObject(string name) : this(name, true)
        {
        }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type t in components)
            {
                AddComponent(t);
            }
        }

        /// <summary>
        /// Resources' placeholders and the parts of a clone are made outside the scene.
        /// </summary>
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            if (inScene)
            {
                Host.objects.Add(this);
            }
        }

        public bool activeSelf { get { return active; } }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GUIText guiText { get { return GetComponent<GUIText>(); } }

        /// <summary>
        /// The first active object of that name in the scene, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            // The name must match exactly; Unity also takes a path with "/" separators.
            return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
        }

        public void SetActive(bool value)
        {
            if (value == active)
            {
                return;
            }
            List<MonoBehaviour> was = Behaviours();
            active = value;
            foreach (MonoBehaviour b in value ? Behaviours() : was)
            {
                if (value)
                {
                    b.Wake();
                }
                else if (b.enabled)
                {
                    b.Call("OnDisable");
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            return Host.Add(this, type);
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)c;
                }
            }
            return null;
        }

        public void SendMessage(string methodName)
        {
            Send(methodName, new object[0]);
        }

        public void SendMessage(string methodName, object value)
        {
            Send(methodName, new object[] { value });
        }

        /// <summary>
        /// Calls the method on every MonoBehaviour of this object that has it; none: an error, as
        /// Unity reports it.
        /// </summary>
        void Send(string methodName, object[] args)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour && ((MonoBehaviour)c).Call(methodName, args))
                {
                    received = true;
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>
        /// The enabled-or-not behaviours of this object and its children that are active in the scene.
        /// </summary>
        internal List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            if (activeInHierarchy)
            {
                Collect(list);
            }
            return list;
        }

        void Collect(List<MonoBehaviour> list)
        {
            if (!active)
            {
                return;
            }
            foreach (Component c in components)
            {
                if (c is MonoBehaviour)
                {
                    list.Add((MonoBehaviour)c);
                }
            }
            foreach (Transform t in transform.children)
            {
                t.gameObject.Collect(list);
            }
        }

        internal GameObject Clone(Dictionary<Object, Object> map, string cloneName)
        {
            GameObject c = new GameObject(cloneName, false);
            c.layer = layer;
            c.active = active;
            c.transform.localPosition = transform.localPosition;
            c.transform.localRotation = transform.localRotation;
            map[this] = c;
            map[transform] = c.transform;
            foreach (Component k in components)
            {
                if (!(k is Transform))
                {
                    map[k] = c.Attach(k.Copy());
                }
            }
            foreach (Transform t in transform.children)
            {
                t.gameObject.Clone(map, t.gameObject.name).transform.SetParent(c.transform);
            }
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName)
        {
            gameObject.SendMessage(methodName);
        }

        public void SendMessage(string methodName, object value)
        {
            gameObject.SendMessage(methodName, value);
        }

        internal virtual Component Copy()
        {
            // The copy shares every field's value with the original, lists and arrays included,
            // and keeps private fields too; Unity's Instantiate copies only serialized fields and
            // gives new lists and arrays.
            return (Component)MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        static readonly Dictionary<Type, MethodInfo[]> methods = new Dictionary<Type, MethodInfo[]>();
        bool isEnabled = true;
        internal bool awoken;
        internal bool started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled && !value && gameObject.activeInHierarchy)
                {
                    Call("OnDisable");
                }
                // Turning a behaviour on never calls OnEnable here, unlike Unity.
                isEnabled = value;
            }
        }

        /// <summary>
        /// Calls the method after that many seconds of game time.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add(new Host.Pending(this, methodName, null, Host.time + time));
        }

        /// <summary>
        /// Runs the routine up to its first yield now; the host resumes it next frame, or once
        /// WaitForSeconds has passed.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Host.Resume(new Host.Pending(this, null, routine, 0f));
        }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
        }

        internal override Component Copy()
        {
            MonoBehaviour b = (MonoBehaviour)base.Copy();
            b.awoken = false;
            b.started = false;
            return b;
        }

        /// <summary>
        /// Calls the script's own method of that name, public or private, if it takes no
        /// argument or one that fits the value; false when the script has none.
        /// </summary>
        internal bool Call(string methodName, params object[] args)
        {
            MethodInfo[] all;
            if (!methods.TryGetValue(GetType(), out all))
            {
                List<MethodInfo> list = new List<MethodInfo>();
                for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
                }
                all = list.ToArray();
                methods[GetType()] = all;
            }
            foreach (MethodInfo m in all)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (m.Name != methodName || ps.Length > args.Length)
                {
                    continue;
                }
                if (ps.Length == 1 && (args[0] == null ? ps[0].ParameterType.IsValueType : !ps[0].ParameterType.IsInstanceOfType(args[0])))
                {
                    continue;
                }
                m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, ps.Length == 0 ? null : args, null);
                return true;
            }
            return false;
        }
    }
}
