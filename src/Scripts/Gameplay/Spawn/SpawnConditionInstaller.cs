/*
 * Editor asset that binds its list of spawn conditions in the container and queues each condition
 * asset, so that their [Inject] fields are filled once the container is built.
 */
using System.Collections.Generic;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    [CreateAssetMenu(menuName = "Spawn Condition/Spawn Condition installer")]
    public class SpawnConditionInstaller : ScriptableObjectInstaller
    {
        public List<SpawnCondition> conditions;
        public override void InstallBindings()
        {
            Container.BindInstance(conditions);
            foreach (var condition in conditions)
            {
                Container.QueueForInject(condition);
            }
        }
    }
}
