/*
 * Raises the meta context's isPlayerReadyToLevelUp flag when experience changes. Execute reads the
 * current meta level and the configured thresholds. It clears the flag when the list has no next
 * level, and otherwise compares stored experience with the gap between the next and current
 * thresholds. The config comes through a field inject, so injection must finish before the first
 * Execute.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Inventory.MetaLevel
{
    /// <summary>
    /// Определяет, может ли игрок повысить уровень.
    /// </summary>
    public class FlagPlayerLevelUpReadySystem : ReactiveSystem<MetaEntity>
    {
        readonly          Contexts          _contexts;
        [Inject] readonly ExperienceConfig  _experienceConfig;

        public FlagPlayerLevelUpReadySystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.Experience);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasExperience;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The collected entities are not read; values come from the single meta level and
            // experience entities.
            var metaLevel = (int)_contexts.meta.metaLevelEntity.metaLevel.value;
            var expRequiredForLevels = _experienceConfig.expRequiredForLevels;

            if (!IsNewLevelAvailable(metaLevel, expRequiredForLevels))
            {
                _contexts.meta.isPlayerReadyToLevelUp = false;
                return;
            }

            var experience = (int)_contexts.meta.experienceEntity.experience.value;

            var isPlayerReadyToLevelUp = CanLevelUp(experience, expRequiredForLevels, metaLevel);

            _contexts.meta.isPlayerReadyToLevelUp = isPlayerReadyToLevelUp;
        }

        static bool IsNewLevelAvailable(int metaLevel, List<int> expRequiredForLevels)
        {
            // With 5 thresholds, level 3 passes (4 < 5) but level 4 does not, so CanLevelUp never
            // indexes past the end.
            return metaLevel + 1 < expRequiredForLevels.Count;
        }

        static bool CanLevelUp(int experience, List<int> expRequiredForLevels, int metaLevel)
        {
            var nextLevel = metaLevel + 1;
            var newLevelStartsWith = expRequiredForLevels[nextLevel];
            var currentLevelStartsWith = expRequiredForLevels[metaLevel];
            // Thresholds [0, 100, 250] at level 1 give 250 - 100 = 150 experience needed.
            var experienceForNewLevel = newLevelStartsWith - currentLevelStartsWith;
            return experience >= experienceForNewLevel;
        }
    }
}
