using Entitas;
using Zalvevex.Combat;
using UnityEngine;

namespace Zalvevex.Combat
{
    public class EnemyCollisionComponent : IComponent
    {
        public IActor enemyActor;
        public IActor otherActor;
    }
}
