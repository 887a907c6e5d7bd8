/*
 * Zenject installer asset that binds QuestsConfig and arranges injection into the quest assets
 * listed in it.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Quests
{
    [CreateAssetMenu(menuName = "Quests/Quests Installer")]
    public class QuestsInstaller : ScriptableObjectInstaller
    {
        public QuestsConfig questsConfig;

        public override void InstallBindings()
        {
            this.Container.BindInstance(questsConfig);

            foreach (var quest in questsConfig.quests)
            {
                // Injection fills the [Inject] fields on the Quest assets, which their description
                // and availability methods depend on.
                this.Container.QueueForInject(quest);
            }
        }
    }
}
