/*
 * Moves a particle system to a local start position and plays it after startDelay. For _duration
 * seconds it then pulls each particle toward _endPosition and kills any particle that gets too
 * close. The optional callback runs when the pull loop ends. The sequence is built once in Awake
 * and restarted on each Play.
 */
using System.Collections;

using DG.Tweening;

using UnityEngine;

namespace Zalvevex.UI
{
    [RequireComponent(typeof(ParticleSystem))]
    public class SplitMagnetParticlesBehaviour : UIEffectBehaviour
    {
        public float _duration;
        public float _fadeDistance;
        public float _killDistance;
        public float _startDelay;
        public float _magnetPull;

        public float startDelay = 0.3f;

        Vector3 _endPosition;

        ParticleSystem _particleSystem;
        Transform _particleSystemTransform;

        Sequence _sequence;

        ParticleSystem.Particle[] _particles;

        System.Action _onFinishedCallback;

        public void Play(Vector3 startPosition, Vector3 endPosition, System.Action onFinishedCallback = null)
        {
            _endPosition = endPosition;
            _onFinishedCallback = onFinishedCallback;

            Show(startPosition);
        }

        void Awake()
        {
            _particleSystem = GetComponent<ParticleSystem>();
            _particleSystemTransform = _particleSystem.transform;

            // The buffer starts at 15 or more and is enlarged inside the loop if the live particle
            // count grows past it.
            _particles = new ParticleSystem.Particle[Mathf.Max(15, _particleSystem.particleCount)];

            CreateSequence();
        }

        void CreateSequence()
        {
            _sequence = DOTween.Sequence();

            // Emission and the pull loop both wait for this delay, which is separate from
            // _startDelay, the age gate applied per particle.
            _sequence.InsertCallback(startDelay, EmitParticles);
            _sequence.Pause();

            _sequence.SetAutoKill(false);
        }

        void EmitParticles()
        {
            _particleSystem.Play();
            DoMove(_particleSystemTransform.position);
        }

        void Show(Vector3 startPosition)
        {
            if (_sequence != null)
            {
                _sequence.Pause();
            }

            // The start position is applied in local space, but the end position is compared
            // against particle positions in the loop.
            _particleSystemTransform.localPosition = startPosition;

            _sequence.Restart(true);
        }

        public void DoMove(Vector3 start)
        {
            StartCoroutine(Coroutine());
        }

        IEnumerator Coroutine()
        {
            var startTime = Time.time;

            // Runs on scaled Time.time, so pausing the time scale stretches the pull phase.
            while (startTime + _duration > Time.time)
            {
                if (_particleSystem.particleCount > _particles.Length)
                {
                    _particles = new ParticleSystem.Particle[_particleSystem.particleCount];
                }

                var particlesCount = _particleSystem.GetParticles(_particles);

                for (var i = 0; i < particlesCount; i++)
                {
                    // Particle age is the start lifetime minus the remaining lifetime. A particle
                    // is only pulled once it is older than _startDelay, and the pull uses the raw
                    // offset to the end point.
                    var velocity = _particleSystem.main.startLifetimeMultiplier - _particles[i].remainingLifetime > _startDelay ? _endPosition - _particles[i].position : Vector3.zero;
                    // Uses only the vertical gap, so a particle level with the end point but
                    // offset sideways counts as distance 0.
                    var distance = _endPosition.y - _particles[i].position.y;

                    var col = _particles[i].GetCurrentColor(_particleSystem);
                    col.a = (byte)Mathf.Lerp(0, 255, Mathf.InverseLerp(_killDistance, _fadeDistance, distance));

                    // A remaining lifetime of 0 makes the particle system remove the particle once
                    // the array is written back.
                    if (distance < _killDistance)
                    {
                        _particles[i].remainingLifetime = 0;
                    }

                    // The offset divided by the vertical gap, times _magnetPull and the frame
                    // time, is added to the velocity. For example, an offset of (0,100,0) with a
                    // gap of 100 adds (0,1,0) times the pull per second.
                    _particles[i].velocity += velocity / distance * _magnetPull * Time.deltaTime;
                }

                // Writes back only as many particles as were read, so stale buffer entries are
                // ignored.
                _particleSystem.SetParticles(_particles, particlesCount);
                yield return null;
            }

            if (_onFinishedCallback != null)
            {
                _onFinishedCallback();
            }
        }
    }
}
