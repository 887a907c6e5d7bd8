/*
 * Reactive requests-context system that, on each collected ChangeSkinRequest, builds a new
 * CharacterSoundsSet from the requested skin's sound set and replaces it on the player entity.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Sound
{
    // Gives the player the character sounds of each skin it changes to.
    public class InitControllerOnSkinChangeSystem : ReactiveSystem<RequestsEntity>
    {
        readonly Contexts _contexts;

        public InitControllerOnSkinChangeSystem(Contexts contexts) : base(contexts.requests)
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
            // Execute runs only with at least one filtered entity, so entities[0] exists; later
            // requests in the same batch are not read, and the first collected one decides.
            var skin = entities[0].changeSkinRequest.skin;
            _contexts.core.playerEntity.ReplaceCharacterSoundsSet(new CharacterSoundsSet(skin.soundSet));
        }
    }
}
