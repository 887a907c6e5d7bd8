/*
 * Counts trap avoidance toward AvoidTrapsQuest progress through three handler systems. Each adds
 * one to a quest entity's progress: when the player steps onto a trap tile, when a rolling
 * projectile is destroyed while moving, or when the player leaves a shooter trap's line of fire.
 * The shooter case keeps state across frames as marker entities in the core context, each holding
 * a retained reference to a trap tile aimed at the player. A cleanup system releases all markers
 * without scoring when the Gameplay state is exited, and a feature bundles the four systems.
 */
using Entitas;
using Zenject;
using RSG;
using Zalvevex.Board;
using Zalvevex.Effect.Pickup;
using UnityEngine;
using Zalvevex.Traps;
using Zalvevex.Common;

namespace Zalvevex.Quests
{
    public class AvoidCycleTrapQuestSystem : QuestHandlerSystem<AvoidTrapsQuest, CoreEntity>
    {
        [Inject]
        private TilePositionIndex _tilesPositionIndex;
        
        public AvoidCycleTrapQuestSystem(Contexts contexts) : base(contexts.core, contexts.meta)
        {
        }
        
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) =>
            context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Player, CoreMatcher.TileCoords));
        
        protected override bool Filter(CoreEntity entity) => entity.isPlayer && entity.hasTileCoords;

        protected override void HandleQuest(CoreEntity entity, MetaEntity questEntity, AvoidTrapsQuest quest)
        {          
            // Runs whenever the player's TileCoords is added or replaced. If the tile at the new
            // coordinates is a trap, it counts as one avoided trap.
            if(_tilesPositionIndex.Get(entity.tileCoords.x, entity.tileCoords.y).isTrap)
                questEntity.ReplaceProgress(questEntity.progress.value + 1);
        }
    }
    
    public class AvoidProjectileTrapQuestSystem : QuestHandlerSystem<AvoidTrapsQuest, CoreEntity>
    {
        public AvoidProjectileTrapQuestSystem(Contexts contexts) : base(contexts.core, contexts.meta)
        {
        }
        
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) =>
            context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.RollingProjectile, CoreMatcher.Destroy));
        
        protected override bool Filter(CoreEntity entity) => entity.isRollingProjectile && entity.flagDestroy;

        protected override void HandleQuest(CoreEntity entity, MetaEntity questEntity, AvoidTrapsQuest quest)
        {
            // Only projectiles destroyed with a non-zero movement direction count. One without the
            // component, or one standing still, adds nothing.
            if (entity.hasMovementDirection && entity.movementDirection.value != Vector3.zero)
            {
                questEntity.ReplaceProgress(questEntity.progress.value + 1);
            }
        }
    }
    
    public class AvoidShootingTrapQuestSystem : QuestHandlerSystem<AvoidTrapsQuest, CoreEntity>
    {
        private Contexts _contexts;
        /// <summary>
        /// Marker entities, each referencing one tile entity whose shooter trap currently aims at
        /// the player.
        /// </summary>
        private IGroup<CoreEntity> threateningTraps;
        private IGroup<TilesEntity> traps;

        [Inject] private readonly ComponentCache _componentCache;
        
        [Inject]
        private readonly TilePositionIndex _tilesIndex;

        public AvoidShootingTrapQuestSystem(Contexts contexts) : base(contexts.core, contexts.meta)
        {
            _contexts = contexts;
            traps = _contexts.tiles.GetGroup(TilesMatcher.Trap);
            threateningTraps = _contexts.core.GetGroup(CoreMatcher.ThreateningShooterTrap);
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) =>
            context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Player, CoreMatcher.TileCoords));

        protected override bool Filter(CoreEntity entity) => entity.isPlayer && entity.hasTileCoords;

        public bool IsThreateningPlayer(TilesEntity aTileEntity)
        {
            var playerCoreEntity = _contexts.core.playerEntity;
            var threatening = false;

            // The cast result is used directly, so the trap instance must be a
            // ShooterCycleTrapTile. HandleQuest only registers tiles that pass that type check.
            var ignoredTypes = ((aTileEntity.trapTile.instance as ShooterCycleTrapTile)).projectile.ignoredDamageTypes;

            var playerPosition = new Vector3(playerCoreEntity.tileCoords.x, 0, playerCoreEntity.tileCoords.y);

            // we're going to check if the player is within the projectile
            // path of the trap in the same line to declare danger
            var behaviour =  _componentCache.GetComponent<CycleShooterBehaviour>(aTileEntity.actor.instance.GetGameObject());

            // The trap fires along its graphics' forward vector. A dot product above 0.95 with the
            // unit direction to the player means the player lies within about 18 degrees of that
            // line. For a trap at (0,0,0) facing (1,0,0) and a player at (3,0,0), the dot product
            // is 1.
            var directionFacing = behaviour.graphics.forward;


            // declare our vector to check if it's kind of same position
            var dirToCheck = new Vector3(playerCoreEntity.tileCoords.x - aTileEntity.position.value.x, 0, playerCoreEntity.tileCoords.y - aTileEntity.position.value.z).normalized;
            
            // Declare threatning if the player is in the same position
            // as the raw projectile tries to check
            if(Vector3.Dot(dirToCheck, directionFacing) > 0.95f)
            {
                // declare our next tile to check on our projectile route
                var nextCheckTile = aTileEntity.position.value + directionFacing;
            
                // continue looking for the possibility until we see the player
                while(nextCheckTile != playerPosition)
                {
                    // Every tile between the trap and the player must carry a damage type the
                    // projectile ignores. A missing tile, or any other type, blocks the shot. In
                    // the example, tiles (1,0,0) and (2,0,0) are checked; a player at (1,0,0)
                    // skips the loop and counts as threatened.
                    threatening = false;
                    var foundTile = _tilesIndex.Get(nextCheckTile);
                    if (foundTile == null)
                        return false;

                    for (int i = 0; i < ignoredTypes.Length; i++)
                    {
                        if(ignoredTypes[i] == foundTile.damageType.value)
                        {
                            threatening = true;
                            break;
                        }
                    }

                    // We already found an obstacle into the way
                    if(!threatening)
                        return false;

                    // go to next tile in the line of projectile
                    nextCheckTile += directionFacing;
                }

                return true;
            }

            return false;
        }
        
        public bool WasThreateningPlayer(TilesEntity aTileEntity)
        {
            // A linear scan that compares the referenced tile entity by reference, so a trap that
            // is already tracked never gets a second marker.
            foreach (var cEntity in threateningTraps)
            {
                if (cEntity.threateningShooterTrap.value == aTileEntity)
                    return true;
            }

            return false;
        }

        protected override void HandleQuest(CoreEntity entity, MetaEntity questEntity, AvoidTrapsQuest quest)
        {   
            // First, Declare victory to all the dodged threatening traps
            foreach (var cEntity in threateningTraps)
            {
                // Markers already flagged, such as those set by the cleanup system, are skipped so
                // they are not scored as dodged.
                if (cEntity.flagDestroy)
                    continue;

                // A tile that lost its trap component also counts as dodged. Checking it first
                // keeps IsThreateningPlayer from reading a trapTile that is gone.
                if (!cEntity.threateningShooterTrap.value.hasTrapTile || !IsThreateningPlayer(cEntity.threateningShooterTrap.value))
                {
                    // Release balances the Retain made when the marker was created, with the
                    // marker as owner.
                    cEntity.threateningShooterTrap.value.Release(cEntity);
                    
                    // add the progress since we've dodged the trap
                    questEntity.ReplaceProgress(questEntity.progress.value + 1);

                    // remove threateningTrap component
                    cEntity.flagDestroy = true;
                }
            }
            


            // Second, declare the threatning traps
            foreach (var tEntity in traps)
            {
                // no shooter? no process
                if (!(tEntity.trapTile.instance is ShooterCycleTrapTile))
                    continue;
                
                // if it was already threatning the player, skip it.
                if (WasThreateningPlayer(tEntity))
                {
                    // Markers flagged in the first loop still carry their component, so a trap
                    // just scored as dodged is not registered again in this pass.
                    continue;
                }
                
                else if (IsThreateningPlayer(tEntity))
                {
                    var newEntity = _contexts.core.CreateEntity();
                    // The marker retains the tile entity as owner, so the tile entity is kept
                    // alive while the marker refers to it.
                    tEntity.Retain(newEntity);
                    newEntity.AddThreateningShooterTrap(tEntity);
                }
            }
        }
    }

    public class AvoidTrapsQuestSystem : InjectableFeature
    {
        public AvoidTrapsQuestSystem(Contexts contexts)
        {
            Add(new AvoidCycleTrapQuestSystem(contexts));
            Add(new AvoidProjectileTrapQuestSystem(contexts));
            Add(new CleanThreateningShootingTrapsSystem(contexts));
            Add(new AvoidShootingTrapQuestSystem(contexts));
        }
    }

    public class CleanThreateningShootingTrapsSystem : ExitGameStateSystem
    {
        private IGroup<CoreEntity> _threateningTraps;

        public CleanThreateningShootingTrapsSystem(Contexts contexts) : base(contexts, GameState.Gameplay)
        {
            _contexts = contexts;
            _threateningTraps = _contexts.core.GetGroup(CoreMatcher.ThreateningShooterTrap);

        }
        
        protected override void OnExit(GameState current)
        {
            foreach (var cEntity in _threateningTraps)
            {
                // Leaving Gameplay drops every tracked threat without adding progress, releasing
                // each retain the same way HandleQuest does.
                cEntity.threateningShooterTrap.value.Release(cEntity);
                    
                // remove threateningTrap component
                cEntity.flagDestroy = true;
            }
        }
    }
}
