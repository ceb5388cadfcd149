// Stand-in for the Unity engine (not rebuilt here): objects, components and the player loop that runs
// the scripts' Awake, Start, FixedUpdate, Update and coroutines. Engine itself is the host's handle on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object o)
        {
            return o != null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Finds the coroutine by its name, as the engine does, and runs it to its first yield.
        public void StartCoroutine(string methodName, object value)
        {
            Engine.Run((IEnumerator)Engine.Call(this, methodName, value));
        }
    }

    public class GameObject : Object
    {
        public Transform transform;
        public readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here, unlike Unity, which on first activation runs Awake for
            // components added while inactive and calls OnEnable or OnDisable.
            activeSelf = value;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
            {
                if (c is T found) return found;
            }
            return null;
        }

        // The engine makes components without a constructor call; one without parameters is run.
        public T AddComponent<T>() where T : Component
        {
            T c = typeof(T).GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance<T>() : (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
            c.gameObject = this;
            if (c is Behaviour b) b.enabled = true;
            components.Add(c);
            if (activeSelf) Engine.Call(c, "Awake");
            return c;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.activeSelf && o.name == name);
        }

        public void SendMessage(string methodName, object value)
        {
            // Silent when no component has the method, unlike Unity, whose default SendMessage
            // logs an error when nothing receives the message.
            foreach (Component c in components.ToArray()) Engine.Call(c, methodName, value);
        }
    }

    public class Transform : Component
    {
        public Vector3 position, localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;

        public void Rotate(float x, float y, float z)
        {
            Vector3 e = rotation.eulerAngles;
            // Adds the angles to the stored Euler angles, unlike Unity, which composes a
            // quaternion rotation in local space.
            rotation = Quaternion.Euler(e.x + x, e.y + y, e.z + z);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        class Routine { public IEnumerator it; public double until; public int frame; }
        static readonly List<Routine> routines = new List<Routine>();
        static double time;
        static int frame;

        // One frame of dt seconds; key is held for this frame only.
        public static void Frame(float dt, KeyCode key = KeyCode.None)
        {
            Input.held = key;
            Time.deltaTime = dt * Time.timeScale;
            time += Time.deltaTime;
            frame++;
            foreach (MonoBehaviour b in Live())
            {
                if (b.started) continue;
                b.started = true;
                Call(b, "Start");
            }
            // FixedUpdate runs exactly once per frame here, unlike Unity, which runs it zero or
            // more times at a fixed timestep.
            foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "FixedUpdate");
            foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "Update");
            foreach (Routine r in routines.ToArray())
            {
                if (r.frame == frame || time < r.until) continue;
                routines.Remove(r);
                Run(r.it);
            }
            Input.held = KeyCode.None;
        }

        // Drops the scene for the next one; PlayerPrefs, Time.timeScale and AudioListener.pause stay.
        public static void Drop()
        {
            objects.Clear();
            routines.Clear();
        }

        internal static void Run(IEnumerator it)
        {
            if (!it.MoveNext()) return;
            WaitForSeconds wait = it.Current as WaitForSeconds;
            routines.Add(new Routine { it = it, until = time + (wait == null ? 0 : wait.seconds), frame = frame });
        }

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
            {
                if (!o.activeSelf) continue;
                foreach (Component c in o.components) if (c is MonoBehaviour b && b.enabled) live.Add(b);
            }
            return live;
        }

        internal static object Call(Component c, string methodName, params object[] args)
        {
            MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method == null ? null : method.Invoke(c, method.GetParameters().Length == 0 ? null : args);
        }
    }
}
