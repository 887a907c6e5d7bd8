/*
 * Advances trap-kill quests for each core entity carrying Damage whose target is an enemy core
 * entity. The source must be either a core entity with a projectile or a tiles entity marked as a
 * trap.
 */
using Entitas;

namespace Zalvevex.Quests
{
    public class TrapKillsQuestSystem : QuestHandlerSystem<TrapKillsQuest, CoreEntity>
    {
        public TrapKillsQuestSystem(Contexts contexts) : base(contexts.core, contexts.meta)
        {
        }
        
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) =>
            context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Damage));
        
        protected override bool Filter(CoreEntity entity) => entity.hasDamage;

        protected override void HandleQuest(CoreEntity entity, MetaEntity questEntity, TrapKillsQuest quest)
        {
            if (!TargetIsEnemy(entity))
            {
                return;
            }
            
            if (!SourceIsTrap(entity))
            {
                return;
            }

            questEntity.ReplaceProgress(questEntity.progress.value + 1);
        }
        
        private bool TargetIsEnemy(CoreEntity entity)
        {
            var target = entity.damage.target;
            
            return entity.hasDamage && entity.damage.target != null && target is CoreEntity && ((CoreEntity)target).isEnemy;
        }
        
        private bool SourceIsTrap(CoreEntity entity)
        {
            var source = entity.damage.source;
            
            // The chain of && before the || covers only the projectile case. The trap case stands
            // alone, and it is false for a null source because the type test fails.
            return entity.hasDamage && entity.damage.source != null && source is CoreEntity && ((CoreEntity)source).hasProjectile ||
                   source is TilesEntity && ((TilesEntity) source).isTrap;
        }
    }
}
