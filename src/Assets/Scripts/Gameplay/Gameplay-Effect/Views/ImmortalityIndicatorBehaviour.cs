/*
 * Immortality indicator that registers itself as an immortality view in Awake and starts hidden.
 * SetIndicator stores the full duration and shows the indicator. UpdateIndicator fills the image
 * by the time left over that duration, so 0.5 left of 1.0 fills half.
 */
using Zalvevex.Common;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Effect.Immortality
{
    public class ImmortalityIndicatorBehaviour : MonoBehaviour, IIndicatorView
    {
        [Inject] protected readonly Contexts _contexts;
        
        public Image _fillImage;
        private float _startingValue;

        private void Awake()
        {
            var entity = _contexts.core.CreateEntity();
            entity.AddImmortalityView(this);
            
            RemoveIndicator();
        }
        
        public void SetIndicator(float newDuration)
        {
            _startingValue = newDuration;
            gameObject.SetActive(true);
        }

        public void UpdateIndicator(float timeLeft)
        {
            _fillImage.fillAmount = timeLeft / _startingValue;
        }

        public void RemoveIndicator()
        {
            gameObject.SetActive(false);
        }
    }
}
