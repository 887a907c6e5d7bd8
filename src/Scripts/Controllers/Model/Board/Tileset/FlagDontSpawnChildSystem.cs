/*
 * Reacts to tile entities that gain a tileset child component and marks them as no-spawn when
 * their parent tileset lists their local position as no-spawn. The check goes through
 * Tileset.IsDontSpawn, which also counts pickup cells.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Board
{
    public class FlagDontSpawnChildSystem : ReactiveSystem<TilesEntity>
    {
        public FlagDontSpawnChildSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.TilesetChild);
        }

        protected override bool Filter(TilesEntity entity)
        {
            // Skips entities that lost the component after being collected.
            return entity.hasTilesetChild;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (var entity in entities)
            {
                FlagDontSpawn(entity);
            }
        }

        private void FlagDontSpawn(TilesEntity tileEntity)
        {
            TilesetChildComponent child = tileEntity.tilesetChild;
            bool isDontSpawn = child.parent.tilesetInstance.tileset.IsDontSpawn(child.localPos);
            // ORed with the current flag, so an earlier no-spawn mark is never cleared.
            tileEntity.flagDontSpawn = tileEntity.flagDontSpawn || isDontSpawn;
        }
    }
}
