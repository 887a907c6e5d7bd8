/*
 * Editor-creatable installer asset that binds one shared RoundService instance for injection.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    [CreateAssetMenu( menuName = "Installers/RoundInstaller" )]
    public class RoundInstaller : ScriptableObjectInstaller
    {
        public override void InstallBindings()
        {
            Container.Bind<RoundService>().AsSingle();
        }
    }
}
