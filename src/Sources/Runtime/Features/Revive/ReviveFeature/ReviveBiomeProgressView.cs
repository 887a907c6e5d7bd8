/*
 * Shows on the revive screen how far the player has got through the current biome, and hides
 * itself on the last biome.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;
using Zalvevex.Board;
using Zalvevex.Common;

namespace Zalvevex {
  public class ReviveBiomeProgressView : MonoBehaviour {
    public TextMeshProUGUI label;
    public Image fill;

    [Inject] private readonly Contexts _contexts;
    [Inject] private readonly LocalizationService _localization;

    [Inject] private readonly BiomeService _biomeService;

    public void Show() {
      bool isLastBiome = _biomeService.IsLastBiome();
      gameObject.SetActive(!isLastBiome);
      if (isLastBiome) return;

      var currentBiome = _contexts.meta.currentBiome.value;
      int biomeMinDistance = currentBiome.minDistanceInBiome;
      float distanceInBiome = _contexts.meta.roundEntity.distance.value - _contexts.meta.currentBiome.startDistance;

      // Distance covered in the biome divided by its minimum length. Starting at 1000, now at
      // 1300, with a minimum of 500, gives 0.6 progress and 200 left.
      float progress = distanceInBiome / biomeMinDistance;

      float distanceLeft = biomeMinDistance - distanceInBiome;

      label.SetText(_localization.GetLocalizedText("revive_progress"), distanceLeft);
      fill.fillAmount = progress;
    }
  }
}
