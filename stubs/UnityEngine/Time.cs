// Stand-in for Unity's Time: every frame is a fixed 0.02 s of real time, scaled by timeScale.
namespace UnityEngine
{
    public static class Time
    {
        private static double now, real;
        private static float scale = 1f;

        public static float timeScale
        {
            get => scale;
            set => scale = value;
        }

        public static float deltaTime => Engine.FrameTime * scale;

        /// <summary>
        /// This is the fixed frame time and cannot be set here, whereas Unity lets code set
        /// fixedDeltaTime.
        /// </summary>
        public static float fixedDeltaTime => Engine.FrameTime;

        public static float time => (float)now;

        public static double timeAsDouble => now;

        internal static double realtimeAsDouble => real;

        public static int frameCount { get; private set; }

        internal static void Advance()
        {
            frameCount++;
            now += deltaTime;
            real += Engine.FrameTime;
        }

        internal static void Reset()
        {
            now = real = 0;
            scale = 1f;
            frameCount = 0;
        }
    }
}
