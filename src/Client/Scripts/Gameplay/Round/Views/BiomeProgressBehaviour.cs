/*
 * Fills a progress bar with the distance covered in the current biome relative to its
 * minDistanceInBiome, on every distance change it is registered for. Once BiomeService reports the
 * last biome, the object deactivates.
 */
using DG.Tweening;
using Zalvevex.Board;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Round
{
    public class BiomeProgressBehaviour : MonoBehaviour, IDistanceListener
    {
        public Image fill;
        public CanvasGroup group;
        [Inject] private readonly Contexts _contexts;
        [Inject] private readonly BoardConfig _boardConfig;
        [Inject] private readonly BiomeService _biomeService;
        public float distanceTreshold = 15.5f;

        [Inject]
        private void Inject()
        {
            _contexts.ui.CreateEntity().AddDistanceListener(this);
            group.alpha = 0;
        }

        public void DistanceChanged()
        {
            bool isLastBiome = _biomeService.IsLastBiome();
            gameObject.SetActive(!isLastBiome);

            if (isLastBiome)
                return;

            Biome startingBiome = _contexts.meta.startingBiome.value;
            Biome currentBiome = _contexts.meta.currentBiome.value;

            var isCurrentAsStarting = startingBiome == currentBiome;
            int metersInBiome = currentBiome.minDistanceInBiome;

            var distanceInBiome = _contexts.meta.roundEntity.distance.value
                                  - _contexts.meta.currentBiome.startDistance;
            // With distanceTreshold 15.5, being 10 into the starting biome gives -5.5 and fades
            // the group out. Past 15.5, while the fill is under half, it fades in. In any other
            // biome the alpha is left as it is.
            var treshholdDistance = distanceInBiome - distanceTreshold;
            float targetFillAmount = distanceInBiome / metersInBiome;

            if (isCurrentAsStarting && treshholdDistance < 0)
                group.DOFade(0f, 0.1f);
            else if (isCurrentAsStarting && targetFillAmount < .5f)
                group.DOFade(1f, 0.1f);

            fill.fillAmount = targetFillAmount;
        }
    }
}
