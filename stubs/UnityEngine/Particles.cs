// Stand-in for Unity's ParticleSystem as plain state: nothing is emitted or drawn; a system plays
// from Play. As in Unity, a
// module (emission, main) is a view of its system: what is set on a copy of it writes through.
namespace UnityEngine
{
    public enum ParticleSystemSimulationSpace
    {
        Local,
        World,
        Custom
    }

    public class ParticleSystem : Component
    {
        private float rateOverDistance;
        public ParticleSystemSimulationSpace simulationSpace;

        public float startSpeed { get; set; } = 5f;

        public float emissionRate { get; set; } = 10f;

        public bool enableEmission { get; set; } = true;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Clear()
        {
        }

        public void Clear(bool withChildren)
        {
        }

        public EmissionModule emission => new EmissionModule { system = this };

        public MainModule main => new MainModule { system = this };

        public struct EmissionModule
        {
            internal ParticleSystem system;

            public float rateOverDistance
            {
                get => system.rateOverDistance;
                set => system.rateOverDistance = value;
            }
        }

        public struct MainModule
        {
            internal ParticleSystem system;

            public ParticleSystemSimulationSpace simulationSpace
            {
                get => system.simulationSpace;
                set => system.simulationSpace = value;
            }
        }
    }
}
