/*
 * Fires a projectile from a projectile trap tile. When a tile enters the group of entities that
 * have both Actor and ProjectileTrap, ProjectileTrapService creates one projectile at its
 * position.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Traps
{
    public class InitProjectileTrapSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly ComponentCache _componentCache;
        [Inject] private readonly ProjectileTrapService _trapService;
        
        public InitProjectileTrapSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(
                TilesMatcher.Actor,
                TilesMatcher.ProjectileTrap).Added());
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.hasActor && entity.hasProjectileTrap;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (var entity in entities)
            {
                CreateProjectile(entity);
            }
        }

        private void CreateProjectile(TilesEntity entity)
        {
            // The new entity is not kept, so later systems find it only through its components.
            _trapService.CreateProjectile(entity);
        }
    }
}
