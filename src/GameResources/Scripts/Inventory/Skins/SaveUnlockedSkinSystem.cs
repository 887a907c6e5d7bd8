/*
 * Whenever a skin is unlocked, rebuilds the full list of unlocked skin names from the meta group,
 * stores it under one key, and raises the meta save flag.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;
using Zalvevex.Common;

namespace Zalvevex.Inventory.Skins
{
    public class SaveUnlockedSkinSystem : ReactiveSystem<MetaEntity>
    {
        /// <summary>
        /// This list is reused for every save, so no new list is allocated each time. The 20 is
        /// only the starting capacity, and the list grows if more skins are unlocked.
        /// </summary>
        List<string> _skinBuffer;

        Contexts _contexts;
        IGroup<MetaEntity> _unlockedSkins;

        [Inject] private IStorageService _storageService;

        [Inject] private SkinConfig _skinConfig;

        public SaveUnlockedSkinSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _skinBuffer = new List<string>(20);
            _unlockedSkins = _contexts.meta.GetGroup(MetaMatcher.UnlockedSkin);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(
                MetaMatcher.UnlockedSkin.Added()
            );
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasUnlockedSkin;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The batch contents are not read here: one unlock or five in a frame produce a single
            // write of the whole set.
            SaveSkins();
        }

        void SaveSkins()
        {
            _skinBuffer.Clear();
            foreach (var unlockedSkin in _unlockedSkins)
            {
                _skinBuffer.Add(unlockedSkin.unlockedSkin.skin.name);
            }

            _storageService.SetStringList("tbs.meta.unlockedSkins", _skinBuffer);
            _contexts.meta.flagSaveRequest = true;
        }
    }
}
