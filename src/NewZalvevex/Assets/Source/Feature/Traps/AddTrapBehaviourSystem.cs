/*
 * Once a trap tile gets its actor, looks up the ITrapBehaviour on the actor's GameObject and
 * stores it on the tile, so trap systems can call Enable, Disable and Alert without searching the
 * scene.
 */
using Entitas;
using Zenject;
using UnityEngine;
using Zalvevex.Common;
using System.Collections.Generic;

namespace Zalvevex.Traps
{
    public class AddTrapBehaviourSystem : ReactiveSystem<TilesEntity>
    {
        public AddTrapBehaviourSystem(Contexts contexts) : base(contexts.tiles)
        {
        }
            
        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(TilesMatcher.Actor, TilesMatcher.Trap));
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.hasActor && entity.isTrap;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (TilesEntity tile in entities)
            {
                GameObject go = tile.actor.instance.GetGameObject();
                // Only the root GameObject is searched; a tile without the component simply gets
                // no TrapBehaviour.
                ITrapBehaviour trapBehaviour = go.GetComponent<ITrapBehaviour>();
                if (trapBehaviour != null)
                    tile.AddTrapBehaviour(trapBehaviour);
            }
        }   
    }
}
