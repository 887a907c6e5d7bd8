using UnityEngine;

namespace Zalvevex.Traps
{
    // The effect asset a projectile names for hitting an obstacle; nothing in the game reads it yet.
    public class ObstacleCollisionEffect : ScriptableObject
    {
    }
}
