/*
 * Plays the assigned attack particle and does nothing when none is set. PlayerAnimationBehaviour
 * looks this component up on the current skin object.
 */
using UnityEngine;

namespace Zalvevex.Animations
{
    public class PlayerAttackParticleView : MonoBehaviour
    {
        public ParticleSystem particle;

        public void Play()
        {
            if (particle)
            {
                particle.Play();
            }
        }
    }
}
