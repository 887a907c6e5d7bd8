/*
 * At startup, chooses the player's skin: the saved one if it is still unlocked, otherwise the
 * configured default. It then shows that skin on the player's skin view and stores it as the
 * equipped skin.
 */
using Entitas;
using Zenject;
using Zalvevex.Common;

namespace Zalvevex.Inventory.Skins
{
    public class InitCurrentSkinSystem : IInitializeSystem
    {
        readonly Contexts _contexts;

        [Inject] private readonly IStorageService _storage;
        [Inject] private readonly PlayerConfig _playerConfig;
        [Inject] private readonly SkinsService _skinService;
        [Inject] private readonly SkinConfig _skinConfig;
        [Inject] private readonly AnalyticsService _analyticsService;

        public InitCurrentSkinSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            InitCurrentSkin();
        }

        private void InitCurrentSkin()
        {
            var skin = _playerConfig.defaultSkin;
            // On first launch there is no saved key, so the default skin is logged as both
            // unlocked and equipped and its name is saved; later launches then take the other
            // branch.
            if (_storage.HasKey("tbs.meta.currentSkin"))
            {
                var name = _storage.GetString("tbs.meta.currentSkin");
                var currentSkin = _skinConfig.GetSkin(name);
                // If the saved skin is not unlocked, the default is shown instead, and the saved
                // name is left unchanged.
                if (_skinService.IsUnlocked(currentSkin))
                {
                    skin = currentSkin;
                }
            }
            else
            {
                _analyticsService.LogEvent("skin_unlocked", "skin_id", skin.name);
                _analyticsService.LogEvent("skin_equipped", "skin_id", skin.name);
                _storage.SetString("tbs.meta.currentSkin", skin.name);
            }

            _contexts.core.playerEntity.skinView.instance.ChangeSkin(skin);
            _contexts.core.playerEntity.ReplaceCurrentEquippedSkin(skin);
        }
    }
}
