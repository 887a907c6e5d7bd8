/*
 * Zenject installer asset that binds the experience config instance and one shared
 * ExperienceService and AnimateExperienceGainedService. Systems receive these through [Inject]
 * fields.
 */
using UnityEngine;
using Zalvevex.Experience;
using Zenject;

namespace Zalvevex
{
    [CreateAssetMenu(menuName = "Installers/ExperienceInstaller")]
    public class ExperienceInstaller : ScriptableObjectInstaller
    {
        public ExperienceConfig experienceConfig;

        public override void InstallBindings()
        {
            Container.BindInstance(experienceConfig);
            Container.Bind<ExperienceService>().AsSingle();
            Container.Bind<AnimateExperienceGainedService>().AsSingle();
        }
    }
}
