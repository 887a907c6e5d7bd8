/*
 * Plays a sprite animation whenever the extra-life count drops below the last value it received.
 * It registers itself as a listener on a new core entity in Awake. _lifesCount starts at 0, so a
 * first reported count of zero or more never plays it.
 */
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect.ExtraLifes
{
    public class LooseLifeViewBehaviour : MonoBehaviour, IExtraLifesChangeListener
    {
        [SerializeField] public UISpriteAnimationControlled _spriteAnimation;
        
        [Inject] private readonly Contexts _contexts;

        private int _lifesCount;
        
        private void Awake()
        {
            var entity = _contexts.core.CreateEntity();
            entity.AddExtraLifesChangeListener(this);
        }
        
        public void OnExtraLifesChanged(int newCount)
        {
            if (newCount < _lifesCount)
            {
                _spriteAnimation.Play(null);
            }

            _lifesCount = newCount;
        }
    }
}
