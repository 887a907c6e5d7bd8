/*
 * Applies the first pending change-skin request. It swaps the player's visible skin through the
 * skin view, records that skin as the equipped one, and flags the request for destruction.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;
using Zalvevex.Gameplay.Player.View;

namespace Zalvevex.Inventory.Skins
{
    public class ChangeSkinSystem : ReactiveSystem<RequestsEntity>
    {
        private readonly Contexts _contexts;

        [Inject] private readonly SkinConfig _skinConfig;

        public ChangeSkinSystem(Contexts contexts) : base(contexts.requests)
        {
            _contexts = contexts;
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.ChangeSkinRequest.Added());
        }

        protected override bool Filter(RequestsEntity entity)
        {
            return entity.hasChangeSkinRequest;
        }

        protected override void Execute(List<RequestsEntity> entities)
        {
            // Any later requests collected in the same frame are neither applied nor flagged for
            // destruction.
            var firstEntity = entities[0];
            ChangeSkin(firstEntity);
        }

        void ChangeSkin(RequestsEntity e)
        {
            var skin = e.changeSkinRequest.skin;
            _contexts.core.playerEntity.skinView.instance.ChangeSkin(skin);
            // Replace adds the component or overwrites it, so this works whether or not a skin was
            // equipped before.
            _contexts.core.playerEntity.ReplaceCurrentEquippedSkin(skin);
            e.flagDestroy = true;
        }
    }
}
