/*
 * Reactive meta-context system that works out which ambient clip should sound and drives
 * SfxService through three transitions: starting from silence, cross-fading between clips, and
 * stopping. _playing remembers the clip last requested, so a trigger that changes nothing does
 * nothing.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zalvevex.Sound;
using Zenject;

namespace Zalvevex
{
    // Plays the current biome's ambient loop during a run, cross-fades it when the biome changes and stops it after the run.
    public class BiomeSfxSystem : ReactiveSystem<MetaEntity>
    {
        [Inject] readonly SfxService _sfxService;

        readonly Contexts _contexts;
        AudioClip _playing;

        public BiomeSfxSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            // Either a game-state or a biome change can alter the wanted clip, so both trigger;
            // Execute ignores which entities fired and rereads the unique components from the
            // context.
            return context.CreateCollector(MetaMatcher.AnyOf(MetaMatcher.GameState, MetaMatcher.CurrentBiome));
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasGameState || entity.hasCurrentBiome;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            var meta = _contexts.meta;
            // Revive is treated like Gameplay, so entering it keeps the ambient going.
            bool inRun = meta.hasGameState && meta.hasCurrentBiome
                && (meta.gameState.current == GameState.Gameplay || meta.gameState.current == GameState.Revive);
            // A biome without Sounds or without an ambient clip gives null and is handled like
            // leaving the run.
            AudioClip clip = inRun ? meta.currentBiome.value.Sounds?.ambient : null;

            if (clip == _playing)
            {
                return;
            }

            if (clip == null)
            {
                _sfxService.StopBiomeAmbient();
            }
            else if (_playing == null)
            {
                _sfxService.PlayBiomeAmbient(clip);
            }
            else
            {
                _sfxService.TransitionBiomeAmbientTo(clip);
            }

            // Recorded after the call, so after a stop _playing is null and the next clip starts
            // fresh instead of cross-fading.
            _playing = clip;
        }
    }
}
