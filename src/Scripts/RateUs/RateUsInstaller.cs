/*
 * Binds the assigned RateUsConfig asset in the Zenject container so systems such as
 * RemoteSettingsSystem can inject it.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.RateUs
{
    [CreateAssetMenu(menuName = "Rate Us/Installer")]
    public class RateUsInstaller : ScriptableObjectInstaller
    {
        public RateUsConfig rateUsConfig;

        public override void InstallBindings()
        {
            Container.BindInstance(rateUsConfig);
        }
    }
}
