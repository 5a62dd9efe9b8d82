// Stand-in for the Unity engine's objects: GameObject and its components, with the messages that
// Unity sends a MonoBehaviour by name (Awake, OnEnable, Start, Update, OnTriggerEnter).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only GameObjects can be destroyed here, unlike Unity's Destroy, which takes any Object;
        /// removal still waits until the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            Engine.destroys.Add(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; }
        /// <summary>
        /// Same as activeSelf, since these objects have no parents; Unity also checks each parent.
        /// </summary>
        public bool activeInHierarchy { get { return activeSelf; } }

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            activeSelf = true;
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            // Deactivation sends nothing here, while Unity sends OnDisable to enabled scripts.
            bool activated = value && !activeSelf;
            activeSelf = value;
            if (activated)
            {
                foreach (var c in components.ToArray())
                    (c as MonoBehaviour)?.Enable();
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                Engine.behaviours.Add(b);
                if (activeSelf)
                    b.Enable();
            }
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        bool awoken, started;

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (enabled)
                Send("OnEnable");
        }

        internal void Tick()
        {
            if (!started)
            {
                started = true;
                Send("Start");
            }
            Send("Update");
        }

        internal void Send(string message, params object[] args)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Wait(this, time, () => Send(methodName));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                Engine.Wait(this, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine(routine));
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
    }

    public class Collider : Component
    {
    }

    public class Animator : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// A writable field, unlike Unity's read-only isPlaying property.
        /// </summary>
        public bool isPlaying;

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Sprite : Object
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.Serialization
{
    public class FormerlySerializedAsAttribute : System.Attribute
    {
        public FormerlySerializedAsAttribute(string oldName)
        {
        }
    }
}
