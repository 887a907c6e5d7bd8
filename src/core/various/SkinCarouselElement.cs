/*
 * Shows a PlayerSkin as a carousel entry: it spawns the skin's prefab from the pool and marks
 * itself as unlocked or locked. On injection it registers itself as a skin view on a new UI
 * entity. UpdateView refreshes only when the given skin is the one this element holds.
 */
using Entitas;
using Zalvevex.Common;
using Zalvevex.Inventory.Skins;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.UI.Carousel
{
    public class SkinCarouselElement : CarouselElement, ISkinView
    {
        private Contexts _contexts;
        private ObjectPoolService _poolService;
        private SkinsService _skinsService;

        [Inject]
        void Init(Contexts contexts, ObjectPoolService poolService, SkinsService skinsService)
        {
            _contexts = contexts;
            _poolService = poolService;
            _skinsService = skinsService;

            _contexts.ui.CreateEntity().AddSkinView(this);
        }

        public void UpdateView(PlayerSkin skin)
        {
            if (DataCache == null) return;

            if (DataCache as PlayerSkin == skin)
            {
                Refresh();
            }
        }

        protected override void Refresh()
        {
            var isUnlocked = _skinsService.IsUnlocked(DataCache as PlayerSkin);
            this.SetUnlockedMaterial(isUnlocked);
        }

        protected override void CreateObject(ScriptableObject data)
        {
            var skin = DataCache as PlayerSkin;

            // The model is placed at _zero with the configured rotation and parented without
            // keeping its world position. Its first Animator, found even if inactive, then gets
            // the skin's idle index.
            var instance = _poolService.Create(skin.prefab, _zero, Quaternion.Euler(rotation));
            instance.transform.SetParent(_transform, false);
            var animator = instance.GetComponentInChildren<Animator>(true);
            animator.SetInteger("idleId", skin.idleId);
        }
    }
}
