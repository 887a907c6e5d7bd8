/*
 * Drives an enemy's animation as the player approaches, using a state machine held in
 * _animationState. Idle becomes Ready when the player comes within focusDistance, and Ready
 * becomes Attacking within attackDistance. Attacking ends in Attacked on a hit, a miss or the
 * enemy's death. Player events arrive through a listener entity registered in the core context,
 * and each handler acts only while the behaviour is enabled. _myEntity must be set through
 * SetEntity before position-reading handlers run. OnEnable resets state, shader and shadows and
 * builds the fade-out tween used on death.
 */
using Entitas;
using DG.Tweening;
using Zalvevex;
using Zalvevex.Combat;
using Zalvevex.Common;
using Zalvevex.Effect.ExtraLifes;
using Zalvevex.Player;
using UnityEngine;
using UnityEngine.Rendering;
using Zenject;

namespace Zalvevex.Animations
{
    public class EnemyAnimationBehaviour : AnimationBehaviour<CoreEntity>, IPlayerTileCoordsListener, 
        IPlayerMovementDestinationListener, IEnemyKilledListener, IPlayerDamagedListener, IPlayerKilledListener, IPlayerSpeedModifierListener
    {
        Contexts _contexts;

        /// <summary>
        /// Both ranges are measured in tiles, as the sum of the x and z differences; see
        /// IsInPlayerRange.
        /// </summary>
        public int focusDistance;
        public int attackDistance;

        /// <summary>
        /// Swapped onto the material on death so the _Alpha property can fade the enemy out.
        /// </summary>
        public Shader alphaShader;

        public ParticleSystem attackParticle;

        private Shader _defaultShader;
        private EnemyAnimationState _animationState;
        private Animator _animator;
        private bool _isReady;
        private Renderer _renderer;
        private Material _material;
        /// <summary>
        /// Built paused with auto-kill off in OnEnable, so StartAlphaTween can replay it.
        /// </summary>
        private Tween _alphaTween;
        /// <summary>
        /// Holds the last alpha written, which the tween reads as its current value.
        /// </summary>
        private float _alphaCached;
        private CoreEntity _listenersEntity;
        /// <summary>
        /// Entities carrying EnemyFocusedListener; each is told when this enemy first focuses the
        /// player.
        /// </summary>
        private IGroup<CoreEntity> _enemyFocusedListeners;

        void Awake()
        {
            _animator = GetComponentInChildren<Animator>();
            _renderer = GetComponentInChildren<Renderer>();
            // Renderer.material gives this renderer its own material instance, so shader and alpha
            // changes affect only this enemy.
            _material = _renderer.material;
            _defaultShader = _material.shader;
        }

        [Inject]
        void Init(Contexts contexts)
        {
            _contexts = contexts;

            _listenersEntity = _contexts.core.CreateEntity();
            _listenersEntity.AddPlayerTileCoordsListener(this);
            _listenersEntity.AddPlayerMovementDestinationListener(this);
            _listenersEntity.AddPlayerKilledListener(this);
            _listenersEntity.AddEnemyKilledListener(this);
            _listenersEntity.AddPlayerSpeedModifierListener(this);
            _listenersEntity.AddPlayerDamagedListener(this);
            
            _enemyFocusedListeners = _contexts.core.GetGroup(CoreMatcher.EnemyFocusedListener);
        }

        void OnDestroy()
        {
            _listenersEntity.flagDestroy = true;
        }
    
        void OnEnable()
        {
            // Fades alpha from its current value to 0 over 0.4 seconds after a 0.1 second delay,
            // and turns shadows off as it starts.
            _alphaTween = DOTween.To(() => _alphaCached, SetAlpha, 0f, 0.4f)
                .SetDelay(0.1f)
                .OnStart(DisableShadow)
                .SetAutoKill(false)
                .Pause();

            // Restores the state and look of a live idle enemy on every enable, undoing the alpha
            // shader and shadow change left by a death.
            _animationState = EnemyAnimationState.Idle;
            _material.shader = _defaultShader;
            _renderer.shadowCastingMode = ShadowCastingMode.On;
        }

        void Update()
        {
            // Turns the enemy toward the player while it is ready or attacking. Zeroing y keeps
            // the turn on the horizontal plane.
            if (_animationState == EnemyAnimationState.Ready || _animationState == EnemyAnimationState.Attacking)
            {
                var relativePos = _contexts.core.playerEntity.position.value - _myEntity.position.value;
                relativePos.y = 0f;
                _myEntity.ReplaceRotationTarget(relativePos);
            }
        }

        public void OnPlayerSpeedModifierChanged(float val)
        {
            if (!isActiveAndEnabled || _animator == null)
            {
                return;
            }

            // Animation never plays below normal speed: 0.5 plays at 1, and 1.5 stays at 1.5.
            _animator.SetFloat(AnimationKey.SpeedMultiplier, Mathf.Max(1f, val));
        }

        public void OnPlayerTileCoordsChanged(int x, int y)
        {
            if (!isActiveAndEnabled || !_myEntity.hasPosition)
            {
                return;
            }

            // The else-if lets one player step advance at most one state, so a player stepping
            // straight into attack range still passes through Ready first.
            if (_animationState == EnemyAnimationState.Idle)
            {
                if (IsInPlayerRange(focusDistance))
                {
                    if (_animator)
                    {
                        _animator.SetTrigger(AnimationKey.Ready);
                    }
                    _animationState = EnemyAnimationState.Ready;
                    
                    // Listeners are notified once, on the Idle to Ready transition.
                    NotifyEnemyFocusedListeners();
                }
            }
            else if (_animationState == EnemyAnimationState.Ready)
            {
                if (IsInPlayerRange(attackDistance))
                {
                    if (_animator)
                    {
                        _animator.SetTrigger(AnimationKey.ChargeAttack);
                    }
                    _animationState = EnemyAnimationState.Attacking;
                }
            }
        }

        private void NotifyEnemyFocusedListeners()
        {
            foreach (CoreEntity entity in _enemyFocusedListeners)
            {
                entity.enemyFocusedListener.instance.EnemyFocused();
            }
        }

        public void OnPlayerMovementDestinationChanged(Vector3 destination)
        {
            if (!isActiveAndEnabled || !_myEntity.hasPosition)
            {
                return;
            }

            // While attacking with the player at most one tile away, any move counts as a miss
            // unless its destination is this enemy's tile within 0.1 on x and z.
            if (_animationState == EnemyAnimationState.Attacking && IsInPlayerRange(1))
            {
                if (!IsNearlyEqual(destination.x, _myEntity.position.value.x, 0.1f) ||
                    !IsNearlyEqual(destination.z, _myEntity.position.value.z, 0.1f))
                {
                    if (_animator)
                    {
                        _animator.SetTrigger(AnimationKey.AttackMiss);
                    }
                    _animationState = EnemyAnimationState.Attacked;
                    _myEntity.isLevelViewDisabled = true;
                }
            }
        }
    
        public void OnEnemyKilled(CoreEntity enemy, DamageType damageType)
        {
            if (!isActiveAndEnabled)
            {
                return;
            }

            // Reacts only to its own death. Attacked stops further focus and attack transitions
            // until OnEnable resets the state.
            if (enemy == _myEntity)
            {
                if (_animator)
                {
                    _animator.SetTrigger(AnimationKey.Die);
                }

                StartAlphaTween();
                _animationState = EnemyAnimationState.Attacked;
            }
        }

        /// <summary>
        /// Counts only positions at or ahead of the player on both axes. An enemy at x 3, z 5 with
        /// the player tile at (2, 4) is 1 + 1 = 2 away, so it is in range for distance 2. An enemy
        /// at x 1 is never in range.
        /// </summary>
        bool IsInPlayerRange(int distance)
        {
            var thisPlayerDistanceX = _myEntity.position.value.x - _contexts.core.playerEntity.tileCoords.x;
            var thisPlayerDistanceY = _myEntity.position.value.z - _contexts.core.playerEntity.tileCoords.y;

            return thisPlayerDistanceX >= 0 && thisPlayerDistanceY >= 0 &&
                   thisPlayerDistanceX + thisPlayerDistanceY <= distance;
        }

        bool IsNearlyEqual(float val1, float val2, float epsilon = 0.1f)
        {
            return Mathf.Abs(val1 - val2) <= epsilon;
        }

        void DisableShadow()
        {
            _renderer.shadowCastingMode = ShadowCastingMode.Off;
        }

        void StartAlphaTween()
        {
            _material.shader = alphaShader;
            // Writes alpha 1 under the alpha shader so the material starts opaque, then replays
            // the fade tween from its beginning.
            SetAlpha(1f);
            _alphaTween.Restart();
        }

        void SetAlpha(float value)
        {
            _alphaCached = value;
            // Keeps the cached value in step with the material, so the tween getter reads what was
            // last written.
            _material.SetFloat("_Alpha", _alphaCached);
        }

        public void OnPlayerDamaged()
        {
            // Unlike the other handlers, this one also guards against _myEntity not yet being
            // assigned through SetEntity.
            if (!isActiveAndEnabled || _myEntity == null || !_myEntity.hasPosition)
            {
                return;
            }

            // A hit registers only while attacking with the player at most one tile away.
            // Afterwards the enemy stays Attacked.
            if (_animationState == EnemyAnimationState.Attacking && IsInPlayerRange(1))
            {
                if (_animator)
                {
                    _animator.SetTrigger(AnimationKey.AttackHit);
                }

                if (attackParticle)
                {
                    attackParticle.Play();
                }

                _animationState = EnemyAnimationState.Attacked;
            }
        }

        public void OnPlayerKilled(DamageType damageType)
        {
        }
    }
}
