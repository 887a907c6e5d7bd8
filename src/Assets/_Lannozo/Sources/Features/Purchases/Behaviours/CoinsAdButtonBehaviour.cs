/*
 * Keeps a free-coins ad button in step with meta state. It registers as a listener for coins-ad
 * availability, rewarded-ad readiness and free-coins availability, and each notification re-runs
 * Refresh. Refresh sets interactability, swaps in the injected grayscale material when the button
 * is disabled, and shows a countdown to the free-coins date.
 */
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Purchases {
    [RequireComponent(typeof(Button))]
    public class CoinsAdButtonBehaviour : MonoBehaviour,
        IRewardedAdReadyListener, ICoinsAdAvailableListener, IFreeCoinsAvailableListener
    {
        public Counter timeLeftCounter;

        [Inject] private readonly Contexts _contexts;
        [Inject] private readonly IAdService _adService;
        [Inject(Id = "unaffordable")] private readonly Material _grayscaleMat;
        private Button _button;

        private void Start() {
            _button = GetComponent<Button>();
            // Without a counter assigned, no listeners are registered and Refresh never runs, so
            // the button keeps its scene state.
            if (timeLeftCounter == null) {
                return;
            }

            _contexts.meta.CreateEntity().AddCoinsAdAvailableListener(this);
            _contexts.meta.CreateEntity().AddRewardedAdReadyListener(this);
            _contexts.meta.CreateEntity().AddFreeCoinsAvailableListener(this);
            Refresh();
        }


        public void OnRewardedAdReady(bool isReady) {
            Refresh();
        }

        public void OnCoinsAdAvailableChanged(bool isAvailable) {
            Refresh();
        }

        private void Refresh() {
            bool canWatchAd = _contexts.meta.isCoinsAdAvailable;
            bool freeCoins = _contexts.meta.isFreeCoinsAvailable;
            bool isAdReady = _adService.IsAdReady(AdProvider.AdType.Rewarded);
            // && binds tighter than ||, so free coins alone enable the button. Otherwise both an
            // available coins ad and a ready rewarded ad are needed; for example, no free coins,
            // ad available but not ready gives false.
            bool interactable = freeCoins || canWatchAd && isAdReady;
            _button.interactable = interactable;
            _button.image.material = interactable ? null : _grayscaleMat;
            timeLeftCounter.gameObject.SetActive(!interactable);
            timeLeftCounter.Set(_contexts.meta.freeCoinsAvailableDate.value, false);
        }

        public void OnFreeCoinsAvailableChanged(bool isAvailable) {
            Refresh();
        }
    }
}
