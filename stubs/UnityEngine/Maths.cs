// Stand-in for the Unity engine, which is not rebuilt here: vectors and rotations handed on to
// System.Numerics, and Mathf, Random, Time and Debug, as ../shared/engine.md describes them.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);

        internal N.Vector3 Numerics => new N.Vector3(x, y, z);

        internal static Vector3 Of(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => Of(N.Vector3.Lerp(a.Numerics, b.Numerics, Mathf.Clamp(t, 0, 1)));

        public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a.Numerics, b.Numerics);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity => Of(N.Quaternion.Identity);

        internal N.Quaternion Numerics => new N.Quaternion(x, y, z, w);

        static Quaternion Of(N.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };

        /// <summary>Degrees; turns about z, then x, then y.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            const float radians = MathF.PI / 180;
            return Of(N.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => Of(N.Quaternion.Slerp(a.Numerics, b.Numerics, Mathf.Clamp(t, 0, 1)));

        public static Vector3 operator *(Quaternion rotation, Vector3 v) => Vector3.Of(N.Vector3.Transform(v.Numerics, rotation.Numerics));
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public static class Random
    {
        /// <summary>Never returns max.</summary>
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes only the message to standard error, while Unity's LogError also records a stack
        /// trace in its console.
        /// </summary>
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }
}
