// Stand-in for the Unity engine, which is not rebuilt here: keyboard, physics, rendering, sound and
// the inspector's attributes, as ../shared/engine.md describes them. Input.SetKey is the host's call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { UpArrow, DownArrow }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>Host call: holds or releases a key.</summary>
        public static void SetKey(KeyCode key, bool isHeld)
        {
            if (isHeld)
                held.Add(key);
            else
                held.Remove(key);
        }
    }

    public enum ForceMode { Acceleration }

    public class Rigidbody : Component
    {
        /// <summary>Radians a second.</summary>
        public Vector3 angularVelocity;
        public float maxAngularVelocity = 7;

        /// <summary>Acceleration: the torque, turned by the body's rotation, times deltaTime; no drag.</summary>
        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            var spin = angularVelocity.Numerics + (transform.rotation * torque).Numerics * Time.deltaTime;
            if (spin.Length() > maxAngularVelocity)
                spin = System.Numerics.Vector3.Normalize(spin) * maxAngularVelocity;
            angularVelocity = Vector3.Of(spin);
        }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Shader : Object
    {
        static readonly string[] builtIn = { "Standard", "Unlit/Color", "Sprites/Default" };
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        /// <summary>Only the engine's built-in shaders are found.</summary>
        public static Shader Find(string name) => Array.IndexOf(builtIn, name) < 0 ? null : new Shader { name = name };

        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out int id))
                ids[name] = id = ids.Count;
            return id;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        /// <summary>
        /// The shader argument is dropped in this stub, while Unity builds the material from it.
        /// </summary>
        public Material(Shader shader)
        {
        }

        public void SetFloat(int id, float value) => floats[id] = value;

        public float GetFloat(int id) => floats.GetValueOrDefault(id);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        public bool loop, mute;

        public bool isPlaying { get; private set; }

        /// <summary>
        /// Play only sets isPlaying, which stays true until Stop even for a clip that does not
        /// loop; Unity plays the clip and clears isPlaying when it ends.
        /// </summary>
        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public sealed class HideInInspectorAttribute : Attribute { }

    public sealed class SerializeFieldAttribute : Attribute { }
}
