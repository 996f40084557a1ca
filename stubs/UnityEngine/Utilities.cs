// Stand-in for Unity's Mathf, Random and JsonUtility. JsonUtility serializes public fields (and
// [SerializeField] ones) with System.Text.Json.
using System;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public const float Deg2Rad = PI * 2f / 360f;

        public const float Rad2Deg = 1f / Deg2Rad;

        public static float Abs(float f) => Math.Abs(f);

        public static float Sin(float f) => MathF.Sin(f);

        public static float Cos(float f) => MathF.Cos(f);

        public static float Atan2(float y, float x) => MathF.Atan2(y, x);

        public static float Floor(float f) => MathF.Floor(f);

        public static int CeilToInt(float f) => (int)MathF.Ceiling(f);

        public static int RoundToInt(float f) => (int)MathF.Round(f, MidpointRounding.ToEven);

        public static float Min(float a, float b) => a < b ? a : b;

        public static float Max(float a, float b) => a > b ? a : b;

        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);

        public static int Min(int a, int b) => Math.Min(a, b);

        /// <summary>
        /// An empty array throws here, while Unity's Mathf.Max returns 0.
        /// </summary>
        public static int Max(params int[] values) => values.Max();
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);

        public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);

    }

    public static class JsonUtility
    {
        /// <summary>
        /// System.Text.Json also writes public properties and skips private [SerializeField]
        /// fields, unlike Unity's JsonUtility.
        /// </summary>
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
    }
}
