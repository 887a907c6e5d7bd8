/*
 * Shakes the boulder's graphics when its trap alerts, and when it is launched it rolls along the
 * launch direction and links that rolling to its core entity. The shake tween is built once in
 * Awake and reused on each alert.
 */
using UnityEngine;
using DG.Tweening;
using Zalvevex.Common;
using Zenject;
using Zalvevex.Actor;

namespace Zalvevex.Traps{


    public class BoulderBehaviour : MonoBehaviour, ITrapBehaviour, IProjectileBehaviour
    {   
        [SerializeField]
        public Transform graphics;

        Tweener _tween;

        public BoulderBehaviour(){}
        void Awake(){
            // Auto-kill is off and the tween starts paused, so Restart can replay it on every
            // Alert; graphics must already be assigned here.
            _tween = graphics.DOShakePosition(0.5f, new Vector3(0.04f, 0f, 0.04f), 10, 90, false, true).SetAutoKill(false).Pause();
        }

        #region ITrapBehaviour
        public void Disable()
        {
        }
        public void Enable()
        {
            _tween.Pause();
        }

        public void Alert()
        {
            _tween.Restart(true);
        }
        #endregion

        [Inject]
        readonly ComponentCache _componentCache;
        [Inject]
        readonly Contexts _contexts;
        #region IProjectileBehaviour
        public void StartProjectile(Vector3 direction, float velocity)
        {
            RotateBehaviour rotate = _componentCache.GetComponent<RotateBehaviour>(gameObject); 
            // The axis (z, 0, -x) lies flat and at right angles to direction: for (1,0,0) it is
            // (0,0,-1). The rate 360·v/π is v/0.5 radians in degrees, which is rolling without
            // slip at radius 0.5.
            rotate.ChangeRotation(new Vector3(direction.z,0, -direction.x), 360 * velocity / Mathf.PI, true);
            rotate.SetBaseSpeed(velocity);

            ActorBehaviour actor = _componentCache.GetComponent<ActorBehaviour>(gameObject);
            _contexts.core.GetEntityWithActor(actor)
                .ReplaceVelocityBasedTween(rotate);
        }
        #endregion
    }
}
