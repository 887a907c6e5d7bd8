/*
 * Particle view that plays a speed-up effect for positive modifier values and a slow-down effect
 * for negative ones. Zero values, and particle systems that are not assigned, play nothing.
 */
using UnityEngine;
using UnityEngine.Serialization;
using Entitas;
using Zenject;

namespace Zalvevex.Effect.VelocityModifier
{
    public class VelocityModifierParticle : MonoBehaviour , IVelocityModifierView
    {
        [Inject] protected readonly Contexts _contexts;
        
        public ParticleSystem _particleSystemSlowed;
        public ParticleSystem _particleSystemFastened;

        private float _startingValue;
        
        private void Awake()
        {
            // Creating a core entity that holds this view puts it in
            // UpdateVelocityModifierViewSystem's group; _contexts must already be injected when
            // Awake runs.
            var entityVelocityModifier = _contexts.core.CreateEntity();
            entityVelocityModifier.AddVelocityModifierView(this);
        }

        public void VelocityModifierApplied(float value)
        {
            if (value == 0) return;
            
            if (value > 0 && _particleSystemFastened != null)
            {
                _particleSystemFastened.Play();
            }
            else if (value < 0 && _particleSystemSlowed != null)
            {
                _particleSystemSlowed.Play();
            }
        }
    }
}
