/*
 * Plays the player character's animations in response to game events. In Awake it registers as a
 * listener in the core and meta contexts and subscribes to skin changes, which swap in the new
 * skin's Animator and attack particle view. Death animations are chosen by damage type. Each move
 * sets the attack trigger and the charge flag by looking up enemies at and beyond the destination.
 * Game-state and board-rebuild events switch between idle and walking. Handlers that drive the
 * animator return early while it is null.
 */
using Assets.Common.Scripts;
using DG.Tweening;
using Zalvevex;
using Zalvevex.Common;
using UnityEngine;
using Zalvevex.Animations;
using Zalvevex.Combat;
using Zalvevex.Effect.ExtraLifes;
using Zalvevex.Inventory.Skins;
using Zalvevex.Revive;
using TMPro;
using Zenject;

namespace Zalvevex.Player
{
    public class PlayerAnimationBehaviour : MonoBehaviour, IPlayerKilledListener, IPlayerMovementDestinationListener, IGameStateListener, IPlayerSpeedModifierListener,
        IRebuildBoardListener, IEnemyKilledListener
    {
        [Inject] readonly Contexts _contexts;
        [Inject] readonly EnemyPositionIndex _enemyPositionIndex;
        [Inject] readonly DamageTypeConfig _damageTypeConfig;
        [Inject] readonly SkinsService _skinsService;

        public ParticleSystem crashParticles;
        public ParticleSystem fallParticles;
        public ParticleSystem drownParticles;
        
        private Animator _animator;
        private PlayerAttackParticleView _attackParticleView;

        void Awake()
        {
            // Includes inactive children, so an animator on a disabled object is still found.
            _animator = GetComponentInChildren<Animator>(true);
            GetComponent<SkinBehaviour>().SkinChanged += OnSkinChanged;
            
            var listenersEntity = _contexts.core.CreateEntity();
            listenersEntity.AddPlayerKilledListener(this);
            listenersEntity.AddPlayerMovementDestinationListener(this);
            listenersEntity.AddPlayerSpeedModifierListener(this);
            listenersEntity.AddRebuildBoardListener(this);
            listenersEntity.AddEnemyKilledListener(this);

            var metaEntity = _contexts.meta.CreateEntity();
            metaEntity.AddGameStateListener(this);
        }

        private void OnSkinChanged(PlayerSkin skin, GameObject skinGO)
        {
            // Later animator calls go to the new skin's animator, and the skin's idleId is written
            // to the animator parameter of that name.
            _animator = skinGO.GetComponentInChildren<Animator>(true);
            _attackParticleView = skinGO.GetComponent<PlayerAttackParticleView>();
            _animator.SetInteger("idleId", skin.idleId);
        }

        public void OnPlayerKilled(DamageType damageType)
        {
            if (_animator == null)
            {
                return;
            }

            // Categories are checked in the order drown, enemy, fall, obstacle, and the first
            // match sets the trigger. A damage type that matches none plays nothing.
            if (_damageTypeConfig.IsDrownDamage(damageType))
            {
                _animator.SetTrigger(AnimationKey.Drown);
                if (drownParticles)
                {
                    drownParticles.Play();
                }
            }
            else if (_damageTypeConfig.IsEnemyDamage(damageType))
            {
                _animator.SetTrigger(AnimationKey.Die);
            }
            else if (_damageTypeConfig.IsFallDamage(damageType))
            {
                _animator.SetTrigger(AnimationKey.Fall);
                if (fallParticles)
                {
                    fallParticles.Play();
                }                
            }
            else if (_damageTypeConfig.IsObstacleDamage(damageType))
            {
                _animator.SetTrigger(AnimationKey.Crash);

                if (crashParticles)
                {
                    crashParticles.Play();
                }
            }
        }

        public void OnPlayerMovementDestinationChanged(Vector3 destination)
        {
            if (_animator == null)
            {
                return;
            }

            // An enemy on the destination tile that is not killed and is not a pickup-dropping NPC
            // makes this move an attack.
            var enemyEnt = _enemyPositionIndex.Get(destination);
            if (enemyEnt != null && !enemyEnt.hasKilled && !enemyEnt.hasPickupDroppingNPC)
            {
                _animator.SetTrigger(AnimationKey.AttackHit);
            }

            // Reflects the current tile through the destination to get the tile one step beyond.
            // From (2, 4) moving to x 2, z 5, the next tile is (2, 6).
            var nextX = 2 * destination.x - _contexts.core.playerEntity.tileCoords.x;
            var nextY = 2 * destination.z - _contexts.core.playerEntity.tileCoords.y;
            enemyEnt = _enemyPositionIndex.Get(new Vector3(nextX, 0, nextY));
            // The charge flag is rewritten on every move, so it clears once no attackable enemy
            // waits beyond the destination.
            if (enemyEnt != null && !enemyEnt.hasKilled && !enemyEnt.hasPickupDroppingNPC)
            {
                _animator.SetBool(AnimationKey.ChargeAttack, true);
            }
            else
            {
                _animator.SetBool(AnimationKey.ChargeAttack, false);
            }
        }

        public void OnEnemyKilled(CoreEntity enemy, DamageType damageType)
        {
            // Plays the attack particle only for an enemy killed on the tile the player is moving
            // to, within 0.1 on x and z, and only if the current skin provides a particle view.
            if (_contexts.core.playerEntity.hasMovementDestination &&
                IsNearlyEqual(enemy.position.value.x, _contexts.core.playerEntity.movementDestination.value.x, 0.1f)&&
                IsNearlyEqual(enemy.position.value.z, _contexts.core.playerEntity.movementDestination.value.z, 0.1f)
                &&_attackParticleView)
            {
                _attackParticleView.Play();
            }
        }

        public void StateChanged(GameState prev, GameState current)
        {
            // Game states other than MainMenu and Gameplay leave the animation unchanged.
            if (current == GameState.MainMenu)
            {
                StartIdle();
            }
            else if(current == GameState.Gameplay)
            {
                StartWalking();
            }
        }

        public void OnPlayerSpeedModifierChanged(float val)
        {
            if (_animator == null)
            {
                return;
            }

            // Never plays below normal speed: a modifier of 0.5 plays at 1, and 1.5 stays at 1.5.
            _animator.SetFloat(AnimationKey.SpeedMultiplier, Mathf.Max(1f, val));
        }

        public void OnRebuildBoard()
        {
            StartIdle();
        }

        private void StartIdle()
        {
            if (_animator == null)
            {
                return;
            }
            
            // Clears the charge flag first, so a pending charge does not carry into the idle
            // jump-in.
            _animator.SetBool(AnimationKey.ChargeAttack, false);
            _animator.SetTrigger(AnimationKey.JumpIn);
        }

        private void StartWalking()
        {
            if (_animator == null)
            {
                return;
            }

            _animator.SetTrigger(AnimationKey.Walk);
        }

        bool IsNearlyEqual(float val1, float val2, float epsilon = 0.1f)
        {
            return Mathf.Abs(val1 - val2) <= epsilon;
        }
        
    }
}
