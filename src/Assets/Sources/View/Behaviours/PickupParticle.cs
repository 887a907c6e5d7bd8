using UnityEngine;

namespace Zalvevex.Effect.Pickup
{
    // On a pickup's prefab: the particle burst shown where the pickup is picked, and how long it stays.
    public class PickupParticle : MonoBehaviour
    {
        public ParticleSystem particlePrefab;
        public float lifetime = 1f;
    }
}
