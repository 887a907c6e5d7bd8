/*
 * Whenever the meta entity's CurrentBiome component is added or replaced, sets the core context's
 * DefeatableEnemiesSpawned value back to zero. Execute ignores which entities were collected, so
 * several biome changes in one batch still produce a single reset.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Rounds;

namespace Zalvevex.Combat
{
    public class ResetDefeatableEnemiesSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;

        public ResetDefeatableEnemiesSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CurrentBiome);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasCurrentBiome;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            _contexts.core.ReplaceDefeatableEnemiesSpawned(0);
        }
    }
}
