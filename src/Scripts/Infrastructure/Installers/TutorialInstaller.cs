/*
 * Editor asset that binds the two tutorial services as singletons and binds the tutorial config
 * instance. It then queues every step and condition asset of every milestone for injection, so
 * their [Inject] fields are filled once the container resolves.
 */
using Zalvevex.Tutorial;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    [CreateAssetMenu(menuName = "Config/Tutorial installer")]
    public class TutorialInstaller : ScriptableObjectInstaller
    {
        public TutorialConfig tutorialConfig;

        public override void InstallBindings()
        {
            Container.Bind<TutorialService>().AsSingle();
            Container.Bind<TutorialDialogWindowService>().AsSingle();
            Container.BindInstance(tutorialConfig);
            InjectTutorialConfig();
        }
        /// <summary>
        /// Milestone triggers are not queued here; they receive contexts through Init instead.
        /// </summary>
        private void InjectTutorialConfig()
        {
            foreach (var milestone in tutorialConfig.Milestones)
            {
                foreach (var step in milestone.Steps)
                {
                    Container.QueueForInject(step);
                }
                foreach (var condition in milestone.Conditions)
                {
                    Container.QueueForInject(condition);
                }
            }
        }
    }
}
