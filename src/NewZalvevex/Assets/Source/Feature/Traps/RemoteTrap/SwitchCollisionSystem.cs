/*
 * Turns switch hits into trap state requests: each switch collision entity is consumed, its switch
 * tile is found by actor, and every trap in the same tileset with the switch's trapId is asked to
 * flip its deadly state.
 */
using Entitas;
using Zenject;
using System.Collections.Generic;
using Zalvevex.Board;
using Zalvevex.Combat;
using Zalvevex.Common;

namespace Zalvevex.Traps.RemoteTrap
{
    public class SwitchCollisionSystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;

        readonly IGroup<TilesEntity> _traps;

        public SwitchCollisionSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
            _traps = contexts.tiles.GetGroup(TilesMatcher.TrapId);
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.SwitchCollision);
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasSwitchCollision;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (CoreEntity c in entities)
                ProcessCollisionEntity(c);
        }

        void ProcessCollisionEntity(CoreEntity collisionEntity){
            // Flags the event entity for destruction as it is consumed.
            collisionEntity.flagDestroy = true;

            TilesEntity switchTileEntity = _contexts.tiles.GetEntityWithActor(collisionEntity.switchCollision.switchActor);

            int switchTrapId = switchTileEntity.switchTile.instance.trapId;
            // Traps are matched within the switch's own tileset, so equal ids in other tilesets
            // are unaffected.
            TilesEntity switchTileset = switchTileEntity.tilesetChild.parent;
            NotifyTraps(switchTrapId, switchTileset);
        }

        void NotifyTraps(int id, TilesEntity tileset)
        {
            foreach (TilesEntity trap in _traps)
            {
                int trapTileCycle = trap.trapId.value;
                TilesEntity trapTileset = trap.tilesetChild.parent;
                if (trapTileCycle == id && tileset == trapTileset)
                {
                    // Requests the opposite of the current state, e.g. a deadly trap with a
                    // matching id gets false; the deadly flag itself is changed wherever the
                    // request is handled.
                    trap.ReplaceRequestTrapStateChange(!trap.isDeadly);
                }
            }
        }
    }
}
