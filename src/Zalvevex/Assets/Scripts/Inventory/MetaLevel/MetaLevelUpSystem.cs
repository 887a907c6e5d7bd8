/*
 * Handles a LevelUp request by spending experience on as many levels as it covers. The thresholds
 * in ExperienceConfig are cumulative per level, while experience counts only progress since the
 * current level began. So each step subtracts the gap between two thresholds. Every step is saved;
 * one MetaLevelChanged with the first and last level is raised at the end.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Inventory.MetaLevel
{
    /// <summary>
    /// Увеличивает уровень игрока.
    /// </summary>
    public class MetaLevelUpSystem : ReactiveSystem<RequestsEntity>
    {
        Contexts _contexts;
        
        [Inject] ExperienceConfig _experienceConfig;
        [Inject] IStorageService   _storageService;

        public MetaLevelUpSystem(Contexts contexts) : base(contexts.requests)
        {
            _contexts = contexts;
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.LevelUp);
        }

        protected override bool Filter(RequestsEntity entity)
        {
            return entity.isLevelUp;
        }

        protected override void Execute(List<RequestsEntity> entities)
        {
            // LevelUp is a unique flag, so the first collected entity is the request.
            var entity = entities[0];

            var metaLevel = _contexts.meta.metaLevelEntity.metaLevel.value;
            var experience = _contexts.meta.experienceEntity.experience.value;
            var expRequiredForLevels = _experienceConfig.expRequiredForLevels;

            var startMetaLevel = (int) metaLevel;
            
            // IsNewLevelAvailable is checked first so that CanLevelUp never reads past the end of
            // the table. For example, take thresholds [0, 0, 100, 250, 450], level 1 and 260
            // experience. 260 - 100 leaves 160 at level 2, and 160 - 150 leaves 10 at level 3. The
            // loop then stops because 10 < 200.
            while (IsNewLevelAvailable((int) metaLevel, expRequiredForLevels) && CanLevelUp((int) experience, expRequiredForLevels, (int) metaLevel))
            {
                var newLevelStartsWith = expRequiredForLevels[(int) metaLevel + 1];
                var currentLevelStartsWith = expRequiredForLevels[(int) metaLevel];
                var experienceForNewLevel = newLevelStartsWith - currentLevelStartsWith;

                experience = new SecureInt((int) experience - experienceForNewLevel);
                metaLevel = new SecureInt((int) metaLevel + 1);
                
                _contexts.meta.ReplaceExperience(experience);
                _contexts.meta.ReplaceMetaLevel(metaLevel);
                
                _storageService.SetInt("tbs.meta.metaLevel", (int)metaLevel);
                _storageService.SetInt("tbs.meta.experience", (int)experience);
            }

            // Raised only when the level has changed. This is what triggers the analytics and
            // listener systems.
            if ((int)metaLevel != startMetaLevel)
            {
                _contexts.meta.ReplaceMetaLevelChanged(startMetaLevel, (int)metaLevel);
            }

            // Clearing the flag removes the request, so a later request can set it again.
            entity.isLevelUp = false;
        }

        static bool CanLevelUp(int experience, List<int> expRequiredForLevels, int metaLevel)
        {
            var nextLevel = metaLevel + 1;
            var newLevelStartsWith = expRequiredForLevels[nextLevel];
            var currentLevelStartsWith = expRequiredForLevels[metaLevel];
            var experienceForNewLevel = newLevelStartsWith - currentLevelStartsWith;
            return experience >= experienceForNewLevel;
        }

        static bool IsNewLevelAvailable(int metaLevel, List<int> expRequiredForLevels)
        {
            // The last index of the table is the highest level that can be reached.
            return metaLevel + 1 < expRequiredForLevels.Count;
        }
    }
}
