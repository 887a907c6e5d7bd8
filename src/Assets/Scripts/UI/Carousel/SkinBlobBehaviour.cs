/*
 * Tints a child blob sprite toward the selected skin's rarity colors. It also restarts a looping
 * pulse each time a carousel skin is selected.
 */
using DG.Tweening;
using Zalvevex.Inventory.Skins;
using UnityEngine;
using Zenject;

namespace Zalvevex.UI.Carousel
{
    public class SkinBlobBehaviour : SwiperElementSelectedBehaviour<CarouselElement>
    {
        private SpriteRenderer _rarityBlob;
        private Sequence       _seq;
        [Inject] private readonly SkinsService _skinService;

        
        protected override void Awake()
        {
            base.Awake();
            _rarityBlob = GetComponentInChildren<SpriteRenderer>();
            SetupSequence();
        }

        protected override void Refresh(CarouselElement selected)
        {
            Rarity rarity = _skinService.GetRarityMap(selected.DataCache as PlayerSkin);
            // Starts at half alpha and adds each color's share: colors (1,1,0) and (0,0,1) give
            // (0.5,0.5,0.5,0.5).
            Color col = new Color(0, 0, 0, 0.5f);
            int colorsLength = rarity.colors.Length;

            for (int i = 0; i < colorsLength; i++)
            {
                col.r += rarity.colors[i].r/colorsLength;
                col.g += rarity.colors[i].g/colorsLength;
                col.b += rarity.colors[i].b/colorsLength;
            }

            _rarityBlob.DOColor(col, 0.4f).SetEase(Ease.InOutSine);
            // Replays the pulse from its start, so every selection begins the pulse fresh.
            _seq.Restart();
        }

        private void SetupSequence()
        {
            _seq = DOTween.Sequence();
            // Grows to 1.05 over 1 s, and the infinite yoyo loops shrink it back again. The
            // sequence stays paused until the first Refresh and is kept alive for reuse.
            _seq.Append(transform.DOScale(1.05f, 1f).SetEase(Ease.OutQuart));
            _seq.SetLoops(-1, LoopType.Yoyo);
            _seq.Pause();
            _seq.SetAutoKill(false);
        }
    }
}
