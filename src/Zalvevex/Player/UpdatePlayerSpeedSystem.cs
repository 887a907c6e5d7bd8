/*
 * Raises player speed along a logarithmic curve of round time. Init computes constants from the
 * config once. After that, each change to the meta Time component sets the speed to the curve
 * value times the base speed plus any speed modifier, clamped to the configured thresholds.
 */
using System.Collections.Generic;
using Entitas;

using UnityEngine;
using Zenject;

namespace Zalvevex.Player
{
    public class UpdatePlayerSpeedSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        
        [Inject]
        private readonly PlayerConfig _playerConfig;

        //  speed function offset done only once
        float _logOffsetY;
        float _logOffsetX;
        float _logMultiply;

        public UpdatePlayerSpeedSystem(Contexts contexts) : base(contexts.meta) { _contexts = contexts;}

        //  call one time inject method - this is to ensure that all inject method that might set
        //  config values are invoked first
        [Inject]
        private void Init()
        {
            _logOffsetY = _playerConfig.parameters.speedMultiplierFlatness;
            // 2.7182817 is e, so the offset is e^f. Then ln(t + e^f) - f equals ln(1 + t·e^-f),
            // which is 0 at t = 0 and grows more slowly as f gets larger.
            _logOffsetX = Mathf.Pow(2.7182817f, _logOffsetY);
            // Scaled so the curve passes through (0, 1) and (estimatedX, estimatedY).
            _logMultiply = (_playerConfig.parameters.estimatedSpeedMultiplierYValue - 1) 
                            / (Mathf.Log(_playerConfig.parameters.estimatedSpeedMultiplierXValue + _logOffsetX) - _logOffsetY);
        }
        
        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.Time);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasRound && entity.hasTime;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            var playerEntity = _contexts.core.playerEntity;
            var roundEntity = _contexts.meta.roundEntity;
            
            float modifier = playerEntity.hasSpeedModifier ? playerEntity.speedModifier.value : 0;
            
            //  we don't want to update speed when player is dead
            if(!playerEntity.hasKilled 
               && playerEntity.hasSpeed && roundEntity.hasTime 
                                        && roundEntity.time.value > 0)
            {
                // For example, take flatness 0, estimated X 60 and Y 2. The multiplier is 1/ln 61
                // ≈ 0.243, so at t = 20 the value is ln 21 × 0.243 + 1 ≈ 1.74. With a base speed
                // of 5, the speed becomes about 8.7 before clamping.
                float value = 
                    (Mathf.Log(roundEntity.time.value + _logOffsetX) - _logOffsetY) * _logMultiply + 1;

                playerEntity.ReplaceSpeed(Mathf.Clamp(value * (_playerConfig.parameters.speed + modifier),
                    _playerConfig.parameters.minSpeedThreshold, 
                    _playerConfig.parameters.maxSpeedThreshold));
            }
        }
    }
}
