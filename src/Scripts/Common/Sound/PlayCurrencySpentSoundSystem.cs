/*
 * Plays one injected currency clip when the meta context sees a CurrencyChanged component added or
 * replaced, but only outside the Gameplay state. The clip comes from the installer under the id
 * "CurrencySound", and the game state is read from GameStateService.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Sound
{
    public class PlayCurrencySpentSoundSystem: ReactiveSystem<MetaEntity>
    {
        [Inject] readonly SfxService _sfxService;
        [Inject] readonly GameStateService _gameStateService;
        [Inject(Id = "CurrencySound")] readonly AudioClip _audioClip;

        public PlayCurrencySpentSoundSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CurrencyChanged);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasCurrencyChanged;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // One clip is played per Execute batch, however many entities changed; during Gameplay
            // the change is silent.
            if(_gameStateService.CurrentState != GameState.Gameplay)
                _sfxService.PlayClip(_audioClip);
        }
    }
}
