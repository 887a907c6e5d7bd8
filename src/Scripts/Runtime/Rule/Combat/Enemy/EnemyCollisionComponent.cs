/*
 * Core component recording a collision between an enemy's actor and another actor.
 */
using Entitas;
using Zalvevex.Combat;
using UnityEngine;

namespace Zalvevex.Combat
{
    [Core]
    public class EnemyCollisionComponent : IComponent
    {
        public IActor enemyActor;
        public IActor otherActor;
    }
}
