// Stand-in for UnityEngine.ParticleSystem: play state, modules and a particle buffer the game can read and write (no simulation).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        private Particle[] particles = new Particle[0];
        private Color startColor = Color.white;
        private float startLifetime = 5f;
        private bool emissionEnabled = true;

        public bool isPlaying { get; private set; }

        public int particleCount => particles.Length;

        public MainModule main => new MainModule(this);

        public EmissionModule emission => new EmissionModule(this);

        /// <summary>
        /// Only the flag changes; no particles are emitted, so particleCount moves only through
        /// SetParticles.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public int GetParticles(Particle[] buffer)
        {
            int count = Mathf.Min(buffer.Length, particles.Length);
            System.Array.Copy(particles, buffer, count);
            return count;
        }

        public void SetParticles(Particle[] buffer, int size)
        {
            particles = new Particle[size];
            System.Array.Copy(buffer, particles, size);
        }

        public struct MainModule
        {
            private readonly ParticleSystem system;

            internal MainModule(ParticleSystem system)
            {
                this.system = system;
            }

            public Color startColor
            {
                get => system.startColor;
                set => system.startColor = value;
            }

            public float startLifetimeMultiplier
            {
                get => system.startLifetime;
                set => system.startLifetime = value;
            }
        }

        public struct EmissionModule
        {
            private readonly ParticleSystem system;

            internal EmissionModule(ParticleSystem system)
            {
                this.system = system;
            }

            public bool enabled
            {
                get => system.emissionEnabled;
                set => system.emissionEnabled = value;
            }
        }

        public struct Particle
        {
            public Vector3 position { get; set; }

            public Vector3 velocity { get; set; }

            public float remainingLifetime { get; set; }

            public Color startColor { get; set; }

            /// <summary>
            /// Always gives startColor, whereas Unity evaluates the color modules over the
            /// particle's lifetime.
            /// </summary>
            public Color GetCurrentColor(ParticleSystem system) => startColor;
        }
    }
}
