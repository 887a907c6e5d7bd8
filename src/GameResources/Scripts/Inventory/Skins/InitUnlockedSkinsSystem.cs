/*
 * At startup, restores the unlocked skins from the saved name list, with one meta UnlockedSkin
 * entity per name. When nothing is saved, only the default skin is unlocked.
 */
using Entitas;
using Zenject;
using Zalvevex.Inventory.Skins;
using Zalvevex.Common;

namespace Zalvevex.Inventory.Skins
{
    public class InitUnlockedSkinsSystem : IInitializeSystem
    {
        private readonly Contexts _contexts;

        [Inject] private readonly IStorageService _storage;
        [Inject] private readonly PlayerConfig _playerConfig;
        [Inject] private readonly SkinConfig _skinConfig;
        
        public InitUnlockedSkinsSystem(Contexts contexts)
        {
            _contexts = contexts;
        }
        
        public void Initialize()
        {
            InitUnlockedSkins();
        }

        void InitUnlockedSkins()
        {
            var savedSkins = _storage.HasKey("tbs.meta.unlockedSkins")
                ? _storage.GetStringList("tbs.meta.unlockedSkins")
                : null;

            // A missing key and an empty list are treated the same way, so an empty save still
            // gets the default skin.
            if (savedSkins != null && savedSkins.Count > 0)
            {
                foreach (var savedSkin in savedSkins)
                {
                    var playerSkin = _skinConfig.GetSkin(savedSkin);
                    // SaveUnlockedSkinSystem is built before Initialize runs, so its collector
                    // also picks up these additions.
                    _contexts.meta.CreateEntity().AddUnlockedSkin(playerSkin);
                }
            }
            else
            {
                _contexts.meta.CreateEntity().AddUnlockedSkin(_playerConfig.defaultSkin);
            }
        }
    }
}
