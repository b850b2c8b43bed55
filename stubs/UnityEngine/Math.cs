// Stand-in for the Unity engine's Vector2, Vector3, Quaternion and Mathf: Unity can't run here.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    /// <summary>
    /// Only fields and a constructor are here; Unity's Vector3 also has arithmetic operators,
    /// magnitude and normalizing, which this stub lacks.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        /// <summary>a * b turns by b first, then by a.</summary>
        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        /// <summary>Unity's order: z degrees around z, then x around x, then y around y.</summary>
        public static Quaternion Euler(float x, float y, float z) => axis(0, 1, 0, y) * axis(1, 0, 0, x) * axis(0, 0, 1, z);

        static Quaternion axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360.0;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        /// <summary>The angles that Euler takes back to this rotation, each in 0..360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                double sin_x = Math.Clamp(2.0 * (w * x - y * z), -1.0, 1.0);
                double ex = Math.Asin(sin_x), ey, ez;
                if (Math.Abs(sin_x) < 0.99999)
                {
                    ey = Math.Atan2(2.0 * (x * z + w * y), 1.0 - 2.0 * (x * x + y * y));
                    ez = Math.Atan2(2.0 * (x * y + w * z), 1.0 - 2.0 * (x * x + z * z));
                }
                else
                {
                    ey = Math.Atan2(2.0 * (w * y - x * z), 1.0 - 2.0 * (y * y + z * z));
                    ez = 0.0;
                }
                return new Vector3(degrees(ex), degrees(ey), degrees(ez));
            }
        }

        static float degrees(double radians)
        {
            float d = (float)(radians * 180.0 / Math.PI) % 360f;
            if (d <= 0f) d += 360f;
            return d >= 360f ? 0f : d;
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }
}
