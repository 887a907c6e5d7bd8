/*
 * Registers the cycle trap systems, from alert timing through the cycle timer, deadly state and
 * reset handling, to initialisation on gameplay start and on spawn. The Feature runs them in this
 * order on each execution.
 */
using Zalvevex.Gameplay;

namespace Zalvevex.Traps
{
    public class CycleTrapSystem : InjectableFeature
    {
        public CycleTrapSystem(Contexts contexts)
        {
            Add(new CycleTrap.AlertTimerSystem(contexts));
            Add(new CycleTrap.ShowAlertSystem(contexts));
            Add(new CycleTrap.CycleTimerSystem(contexts));
            Add(new CycleTrap.NotifyBehaviourSystem(contexts));
            Add(new CycleTrap.SetupNextAlertSystem(contexts));
            Add(new CycleTrap.SetupNextTimerSystem(contexts));
            Add(new CycleTrap.ChangeDeadlyStateSystem(contexts));
            Add(new CycleTrap.RemoveStateRequestSystem(contexts));
            Add(new CycleTrap.ResetCycleTrapSystem(contexts));
            Add(new CycleTrap.InitOnGameplayStartSystem(contexts));
            Add(new CycleTrap.InitOnSpawnSystem(contexts));
        }
    }
}
