/*
 * Groups the core combat systems into one feature that the combat feature runs; the systems
 * execute in the order they are added.
 */
using Entitas;
using Zenject;
using Zalvevex.Common;

namespace Zalvevex.Combat
{

    public class CombatCoreSystem : InjectableFeature
    {
        public CombatCoreSystem(Contexts contexts)
        {
            Add(new KillEnemySystem(contexts));
            Add(new NPC.PickupDroppingNPCSystem(contexts));
            Add(new SpawnEnemySystem(contexts));
            Add(new NotifyPlayerDamagedListenersSystem(contexts));
            Add(new VibrateDeviceOnPlayerDamagedSystem(contexts));
            Add(new ApplyDamageSystem(contexts));
            Add(new PlayerEnemyCollisionSystem(contexts));
            Add(new DeadlyCollisionSystem(contexts));
            Add(new IncreasePlayerLevelSystem(contexts));
            Add(new IncrementEnemiesKilledCountSystem(contexts));
            Add(new NotifyEnemyKilledListenersSystem(contexts));
            Add(new NotifyPlayerKilledListenersSystem(contexts));
            Add(new ResetDefeatableEnemiesSystem(contexts));
        }
    }
}
