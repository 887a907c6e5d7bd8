/*
 * Animates a shooter trap and fires its projectile. Alert triggers a charge animation, or restarts
 * a looping shake of the graphics when there is no Animator. Enable triggers the attack animation
 * or pauses the shake, then spawns a projectile. Both return early while the graphics object is
 * inactive in the hierarchy, so a hidden trap neither animates nor shoots.
 */
using DG.Tweening;
using Zalvevex.Actor;
using UnityEngine;
using Zenject;

namespace Zalvevex.Traps
{
    public class CycleShooterBehaviour : MonoBehaviour, ITrapBehaviour
    {
        public Transform graphics;

        private Tweener _tween;

        private Contexts _contexts;
        private ProjectileTrapService _projectileService;
        private TilesEntity _tileEntity;
        private Animator _animator;

        [Inject]
        public void Init(ProjectileTrapService service, Contexts contexts)
        {
            _contexts = contexts;
            _projectileService = service;
        }

        private void Awake()
        {
            _animator = GetComponentInChildren<Animator>(true);

            if (!_animator)
            {
                // The shake is built once, looped forever, kept alive by disabling auto-kill and
                // left paused, so Alert can restart it and Enable can pause it as often as needed.
                _tween = graphics.DOShakePosition(0.1f, strength: new Vector3(0.5f, 0, 0.5f), vibrato: 10, randomness: 90, snapping: false).
                    SetLoops(-1).SetAutoKill(false).Pause();
            }
        }

        public void Disable()
        {
        }

        public void Enable()
        {
            if (!graphics.gameObject.activeInHierarchy) return;

            if (_animator)
            {
                _animator.SetTrigger(AnimationKey.AttackHit);
            }
            else
            {
                _tween.Pause();
            }

            CreateOnGo();
        }
        public void Alert()
        {
            if (!graphics.gameObject.activeInHierarchy) return;

            if (_animator)
            {
                _animator.SetTrigger(AnimationKey.ChargeAttack);
            }
            else
            {
                _tween.Restart();
            }
        }

        public void CreateOnGo()
        {
            // The tile entity is looked up through this object's ActorBehaviour on every shot, and
            // the projectile then moves and faces along the graphics' forward axis.
            _tileEntity = _contexts.tiles.GetEntityWithActor(GetComponent<ActorBehaviour>());

            var projectile = _projectileService.CreateProjectile(_tileEntity);
            projectile.AddMovementDirection(graphics.transform.forward);
            projectile.AddRotation(graphics.transform.forward);
        }
    }
}
