/*
 * Binds PickupPositionIndex and EffectService as single instances shared by all injectees, and
 * binds the assigned EffectsConfig asset so systems can inject it.
 */
using Zalvevex.Effect;
using Zalvevex.Effect.Pickup;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    [CreateAssetMenu(menuName = "Config/Effect installer")]
    public class EffectInstaller : ScriptableObjectInstaller
    {
        public EffectsConfig effectsConfig;


        public override void InstallBindings()
        {
            Container.Bind<PickupPositionIndex>().AsSingle();
            Container.Bind<EffectService>().AsSingle();

            Container.BindInstance(effectsConfig);
        }
    }
}
