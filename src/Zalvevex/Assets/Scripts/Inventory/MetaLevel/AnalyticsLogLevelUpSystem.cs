/*
 * Logs a level_up analytics event with the new level whenever MetaLevelChanged is added or
 * replaced in the meta context.
 */
using System.Collections.Generic;
using Zalvevex.Common;
using UnityEngine;
using Zenject;
using Entitas;

namespace Zalvevex.Analytics
{
    /// <summary>
    /// Логирует событие повышения уровня игрока
    /// </summary>
    public class AnalyticsLogLevelUpSystem : ReactiveSystem<MetaEntity>
    {
        /// <summary>
        /// Set by injection rather than by the constructor, so it must be injected before the first
        /// Execute.
        /// </summary>
        [Inject] readonly AnalyticsService _analytics;

        public AnalyticsLogLevelUpSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.MetaLevelChanged);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasMetaLevelChanged;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var e in entities)
            {
                _analytics.LogEvent("level_up", "newLevel", e.metaLevelChanged.newLevel);
            }
        }
    }
}
