/*
 * Pulls the live particles of one particle system toward a destination for _duration seconds.
 * DoMove stores the destination and starts a coroutine that works frame by frame. Each frame it
 * copies the particles into a reusable buffer, sets each particle's alpha from its vertical gap to
 * the destination, and ends those that come too close. It adds a pull to particles older than
 * _startDelay, then writes them back.
 */
using System.Collections;
using UnityEngine;

namespace Zalvevex.Inventory.Currency
{
	/// <summary>
	/// Обеспечивает магнит для частиц. То есть это логика передвижения частиц к Currency Label из UI.
	/// </summary>
	public class MoveParticles : MonoBehaviour
	{
		[SerializeField] protected float             _duration;
		[SerializeField] protected float             _fadeDistance;
		[SerializeField] protected float             _killDistance;
		[SerializeField] protected float             _startDelay;
		[SerializeField] protected float             _magnetPull;
		[SerializeField] protected ParticleSystem    _particleSystem;

		Vector3 _destination;
		ParticleSystem.Particle[] _particles;

		void Awake()
		{
			// The buffer holds at least 15 particles. The coroutine makes it larger when the
			// system has more.
			_particles = new ParticleSystem.Particle[Mathf.Max(15, _particleSystem.particleCount)];
		}
		
		public void DoMove(Vector3 start, Vector3 destination)
		{
			_destination = destination;
			StartCoroutine(Coroutine());
		}
		
		// Применяет силы магнита к частицам...
		IEnumerator Coroutine()
		{
			var startTime = Time.time;

			while (startTime + _duration > Time.time)
			{
				if (_particleSystem.particleCount > _particles.Length)
				{
					_particles = new ParticleSystem.Particle[_particleSystem.particleCount];
				}

				var count = _particleSystem.GetParticles(_particles);

				for (var i = 0; i < count; i++)
				{
					// A particle's age is its start lifetime minus its remaining lifetime. Younger
					// particles get a zero direction, so no pull is added to them.
					var dir = (_particleSystem.main.startLifetimeMultiplier - _particles[i].remainingLifetime) > _startDelay
								? _destination - _particles[i].position
								: Vector3.zero;

					var distance = _destination.y - _particles[i].position.y;

					var color = _particles[i].GetCurrentColor(_particleSystem);
					// Alpha runs from 0 at _killDistance up to 255 at _fadeDistance. For example,
					// with kill 10 and fade 50, a gap of 30 gives 127.
					color.a = (byte)Mathf.Lerp(0f, 255f, Mathf.InverseLerp(_killDistance, _fadeDistance, distance));
					_particles[i].startColor = color;

					if (distance < _killDistance)
					{
						_particles[i].remainingLifetime = 0f;
					}

					_particles[i].velocity += dir / distance * _magnetPull * Time.deltaTime;
				}

				_particleSystem.SetParticles(_particles, count);

				yield return null;
			}
		}
	}
}
