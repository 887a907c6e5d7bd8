/*
 * Stores the asset name of the first change-skin request collected in each cycle under the
 * current-skin storage key.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;
using Zalvevex.Inventory.Skins;
using Zalvevex.Common;


namespace Zalvevex.Inventory.Skins
{
    public class SaveCurrentSkinSystem : ReactiveSystem<RequestsEntity>
    {
        [Inject] private readonly IStorageService _storage;
        public SaveCurrentSkinSystem(Contexts contexts) : base(contexts.requests) { }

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
            // Only the first request is saved, matching what ChangeSkinSystem equips, so the
            // stored name and the skin shown agree.
            var firstEntity = entities[0];
            SaveSkin(firstEntity);
        }

        void SaveSkin(RequestsEntity e)
        {
            var skin = e.changeSkinRequest.skin;
            // InitCurrentSkinSystem reads this name on the next launch and checks that the skin is
            // still unlocked.
            _storage.SetString("tbs.meta.currentSkin", skin.name);
        }
    }
}
