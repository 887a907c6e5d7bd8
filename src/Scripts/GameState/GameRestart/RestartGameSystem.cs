/*
 * Reactive meta system that restarts the game through GameRestartService.RestartNow once a cloud
 * save sync completes.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex
{
    public class RestartGameSystem : ReactiveSystem<MetaEntity>
    {
        [Inject] private readonly GameRestartService _gameRestart;

        public RestartGameSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CloudSaveSyncCompleted);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Requires the completion flag to still be set when the system runs.
            return entity.flagCloudSaveSyncCompleted;
        }

        /// <summary>
        /// However many entities were collected in a frame, RestartNow runs once.
        /// </summary>
        protected override void Execute(List<MetaEntity> entities)
        {
            _gameRestart.RestartNow();
        }
    }
}
