/*
 * Asset-based installer that binds the combat configuration objects and the default damage type as
 * instances and registers the enemy and trap position indexes.
 */
using UnityEngine;
using Zenject;
using Entitas;
using Zalvevex.Board;
using Zalvevex.Traps;

namespace Zalvevex.Combat
{
    [CreateAssetMenu(menuName = "Config/Combat installer")]
    public class CombatInstaller : ScriptableObjectInstaller
    {
        [SerializeField]
        public CombatUIConfig combatUIConfig;

        [SerializeField]
        public DamageType defaultDamageType;

        [SerializeField] public DamageTypeConfig damageTypeConfig;

        [SerializeField]
        public EnemiesConfig enemiesConfig;

        public override void InstallBindings()
        {
            Container.BindInstance(combatUIConfig);
            Container.BindInstance(defaultDamageType);
            // AsSingle makes every injection of an index share one instance, such as the indexes
            // injected into the projectile trap systems.
            Container.Bind<EnemyPositionIndex>().AsSingle();
            Container.Bind<TrapPositionIndex>().AsSingle();
            Container.BindInstance(damageTypeConfig);
            Container.BindInstance(enemiesConfig);
        }
    }
}
