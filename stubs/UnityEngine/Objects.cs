// Stand-in for the Unity engine, which is not rebuilt here: objects, components, their messages and
// the frame loop, as ../shared/engine.md describes them. Engine.RunFrame is the host's call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags { None, DontSave }

    public class Object
    {
        public string name;
        public HideFlags hideFlags;
        internal bool destroyed;

        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        /// <summary>Carried out at the end of the current frame.</summary>
        public static void Destroy(Object obj) => Engine.pending.Add(obj);

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectsOfType(typeof(T)).FirstOrDefault();

        public static Object[] FindObjectsOfType(Type type) =>
            GameObject.live.Where(type.IsInstanceOfType).ToArray();
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        /// <summary>The components of the active objects.</summary>
        internal static IEnumerable<Component> live => scene.Where(go => go.active).SelectMany(go => go.components);

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component
        {
            var component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            if (active)
                component.Wake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unlike Unity, this stub sends no OnEnable or OnDisable when the object is turned on or
        /// off.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value)
                components.ToList().ForEach(component => component.Wake());
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal void Wake()
        {
            if (awoken)
                return;
            awoken = true;
            Engine.Send(this, "Awake");
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
    }

    public static class Engine
    {
        internal static readonly List<Object> pending = new List<Object>();

        /// <summary>
        /// Host call: one frame. Start for the components not yet started, then Update, on active
        /// objects; what is added during the frame waits for the next one. Then the pending Destroys.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            // deltaTime is taken as the host passes it, with no cap, while Unity limits it to
            // Time.maximumDeltaTime.
            Time.deltaTime = deltaTime;
            var live = GameObject.live.ToArray();
            foreach (var component in live.Where(component => !component.started))
            {
                component.started = true;
                Send(component, "Start");
            }
            foreach (var component in live)
                Send(component, "Update");

            var due = pending.ToArray();
            pending.Clear();
            foreach (var obj in due)
            {
                if (obj is GameObject go)
                {
                    go.components.ForEach(End);
                    GameObject.scene.Remove(go);
                }
                else if (obj is Component component)
                {
                    End(component);
                    component.gameObject.components.Remove(component);
                }
                obj.destroyed = true;
            }
        }

        static void End(Component component)
        {
            // This stub sends OnDestroy to any live component, even one on an object that was
            // never active, while Unity sends it only to objects that have been active.
            if (component)
                Send(component, "OnDestroy");
            component.destroyed = true;
        }

        /// <summary>Calls the message on the most derived class that declares it, of any access.</summary>
        internal static void Send(Component component, string message)
        {
            for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }
}
