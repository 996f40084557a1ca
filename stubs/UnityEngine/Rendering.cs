// Stand-in for Unity's SpriteRenderer, MeshRenderer and Quaternion. Nothing is drawn: an enabled
// SpriteRenderer marks a thing of the world (the Host's show lists it with its position). A
// Quaternion turns vectors as Unity's does; Euler angles are in degrees, applied z, x, then y.
using System;

namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public bool enabled = true;

        public string sortingLayerName = "Default";

        public bool flipX;

        public Color color = Color.white;

        public Vector2 size = new Vector2(1f, 1f);

        public Sprite sprite;

        public int sortingOrder;
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        public static Quaternion Euler(float x, float y, float z) => Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);

        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        private static Quaternion Axis(float degrees, float ax, float ay, float az)
        {
            float half = degrees * MathF.PI / 360f, s = MathF.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(half));
        }

        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public Vector3 eulerAngles => new Vector3(
            Degrees(MathF.Asin(Math.Clamp(2f * (w * x - y * z), -1f, 1f))),
            Degrees(MathF.Atan2(2f * (w * y + x * z), 1f - 2f * (x * x + y * y))),
            Degrees(MathF.Atan2(2f * (w * z + x * y), 1f - 2f * (x * x + z * z))));

        private static float Degrees(float radians)
        {
            float d = MathF.Round(radians * 180f / MathF.PI, 4) % 360f;
            return d < 0f ? d + 360f : d;
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        /// <summary>The vector turned; the turn's matrix is kept to 6 decimals, so quarter turns are exact.</summary>
        public static Vector3 operator *(Quaternion q, Vector3 v) => new Vector3(
            Round(1f - 2f * (q.y * q.y + q.z * q.z)) * v.x + Round(2f * (q.x * q.y - q.w * q.z)) * v.y + Round(2f * (q.x * q.z + q.w * q.y)) * v.z,
            Round(2f * (q.x * q.y + q.w * q.z)) * v.x + Round(1f - 2f * (q.x * q.x + q.z * q.z)) * v.y + Round(2f * (q.y * q.z - q.w * q.x)) * v.z,
            Round(2f * (q.x * q.z - q.w * q.y)) * v.x + Round(2f * (q.y * q.z + q.w * q.x)) * v.y + Round(1f - 2f * (q.x * q.x + q.y * q.y)) * v.z);

        private static float Round(float f) => MathF.Round(f, 6);
    }
}
