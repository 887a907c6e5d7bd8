/*
 * Drives the visuals of one pickup-dropping NPC from core-context events. Inject creates a
 * listener entity that receives moving and disappearing events for every NPC and tile changes of
 * the player, so each handler first checks _myEntity or the range. Sleep and glitter particles run
 * while the object is enabled. The NPC wakes once when the player comes within focusDistance, and
 * it walks with move particles while moving. On disappearing it plays the die animation and fades
 * out through a paused, reusable alpha tween.
 */
using UnityEngine;
using Zenject;
using DG.Tweening;
using Zalvevex.Common;
using UnityEngine.Rendering;

namespace Zalvevex.NPC
{
    public class PickupDroppingNPCAnimationBehaviour : AnimationBehaviour<CoreEntity>, INPCMovingListener, INPCDisappearedListener, IPlayerTileCoordsListener
    {
        public int focusDistance;

        public Shader alphaShader;
        public ParticleSystem dieParticles;
        public ParticleSystem[] sleepParticles;
        public ParticleSystem glitterParticles;
        public ParticleSystem[] moveParticles;
        
        /// <summary>
        /// Set once the NPC has woken, so the Ready trigger fires at most once per enable; OnEnable
        /// clears it.
        /// </summary>
        bool _isFocued = false;

        private Contexts _contexts;
        private Animator _animator;
        private Renderer _renderer;
        private Material _material;
        private Shader _defaultShader;
        private Tween _alphaTween;
        private float _alphaCached;
        private CoreEntity _listenersEntity;

        private void Awake()
        {
            _renderer = GetComponentInChildren<Renderer>();

            var events = GetComponentInChildren<PickupDroppingNPCAnimationEvents>(true);
            events.OnDisappear.Add(OnDisappeared);

            // Renderer.material gives this renderer its own material instance, so the shader and
            // alpha changes affect only this NPC.
            _material = _renderer.material;
            _defaultShader = _material.shader;

            // Fades _Alpha from the cached value to 0 over 0.4 s after a 0.1 s delay, and turns
            // shadows off when it starts. Auto-kill is off and the tween starts paused, so
            // StartAlphaTween can restart the same tween on each death.
            _alphaTween = DOTween.To(() => _alphaCached, SetAlpha, 0f, 0.4f)
                .SetDelay(0.1f)
                .OnStart(DisableShadow)
                .SetAutoKill(false)
                .Pause();
        }

        [Inject]
        private void Inject(Contexts contexts)
        {
            _contexts = contexts;

            _animator = GetComponentInChildren<Animator>(true);

            // One listener entity per behaviour; it gets events for all NPCs and is flagged for
            // destruction in OnDestroy.
            _listenersEntity = _contexts.core.CreateEntity();
            _listenersEntity.AddNPCMovingListener(this);
            _listenersEntity.AddNPCDisappearedListener(this);
            _listenersEntity.AddPlayerTileCoordsListener(this);
        }

        private void OnDestroy()
        {
            _listenersEntity.flagDestroy = true;
        }

        /// <summary>
        /// Restores the shader, shadows and particles that a death fade changed, so a re-enabled
        /// object starts out asleep again.
        /// </summary>
        private void OnEnable()
        {
            _isFocued = false;
            _material.shader = _defaultShader;
            _renderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
            
            foreach (var sleepParticle in sleepParticles)
            {
                EnableEmission(sleepParticle, true);
            }
            EnableEmission(glitterParticles, true);
        }
        
        private void OnDisable()
        {
            EnableEmission(glitterParticles, false);
            foreach (var sleepParticle in sleepParticles)
            {
                EnableEmission(sleepParticle, false);
            }
            foreach (var moveParticle in moveParticles)
            {
                EnableEmission(moveParticle, false);
            }
        }

        public void OnNPCMoving(CoreEntity entity, bool isMoving)
        {
            if (!isActiveAndEnabled)
            {
                return;
            }

            // Listeners are shared by all NPCs, so only events for this NPC's own entity are
            // handled.
            if (entity == _myEntity)
            {
                _animator.SetBool(AnimationKey.Walk, isMoving);
                foreach (var moveParticle in moveParticles)
                {
                    EnableEmission(moveParticle, isMoving);
                }
            }
        }

        public void OnNPCDisappeared(CoreEntity entity)
        {
            if (!isActiveAndEnabled)
            {
                return;
            }

            if (entity == _myEntity)
            {
                _animator.SetTrigger(AnimationKey.Die);
                EnableEmission(glitterParticles, false);
                StartAlphaTween();
            }
        }

        /// <summary>
        /// Runs from the animation events' OnDisappear, which is subscribed in Awake.
        /// </summary>
        public void OnDisappeared()
        {
            dieParticles.Play();
        }

        public void OnPlayerTileCoordsChanged(int x, int y)
        {
            // Once the NPC has woken, later moves of the player are ignored until the next enable.
            if (!gameObject.activeInHierarchy || !isActiveAndEnabled || _isFocued)
            {
                return;
            }

            if (IsInPlayerRange(focusDistance))
            {
                foreach (var sleepParticle in sleepParticles)
                {
                    EnableEmission(sleepParticle, false);
                }
                _isFocued = true;
                _animator.SetTrigger(AnimationKey.Ready);
            }
        }

        private void DisableShadow()
        {
            _renderer.shadowCastingMode = ShadowCastingMode.Off;
        }

        private void StartAlphaTween()
        {
            // Switches to the alpha shader and sets full opacity before the fade runs; the default
            // shader comes back only in OnEnable.
            _material.shader = alphaShader;
            SetAlpha(1f);
            _alphaTween.Restart();
        }

        private void SetAlpha(float value)
        {
            _alphaCached = value;
            _material.SetFloat("_Alpha", _alphaCached);
        }

        private void EnableEmission(ParticleSystem system, bool doEnable)
        {
            var e = system.emission;
            e.enabled = doEnable;
        }

        /// <summary>
        /// True only when the NPC is at or ahead of the player on both x and y and the summed
        /// difference is within distance. Player (2,5) and NPC (3,7) give 1+2=3, which is in range
        /// for a distance of 3; an NPC at (1,7) is out because its x is behind.
        /// </summary>
        bool IsInPlayerRange(int distance)
        {
            return _myEntity.hasTileCoords 
                   && _myEntity.tileCoords.x >= _contexts.core.playerEntity.tileCoords.x 
                   && _myEntity.tileCoords.y >= _contexts.core.playerEntity.tileCoords.y 
                   && (_myEntity.tileCoords.x - _contexts.core.playerEntity.tileCoords.x +
                       _myEntity.tileCoords.y - _contexts.core.playerEntity.tileCoords.y) 
                   <= distance;
        }
    }
}
