/*
 * Switches between two looping AudioSources when the meta GameState changes, reacting only to
 * Gameplay and MainMenu so that other states leave whichever track is playing alone. Switch stops
 * the source being left and starts the other only if it isn't already playing, so entering the
 * same state again doesn't restart the track.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    // Plays the in-game music during a run and the menu music in the menu.
    public class MusicSystem : ReactiveSystem<MetaEntity>
    {
        [Inject(Id = "ingame")] readonly AudioSource _ingameMusic;
        [Inject(Id = "menu")] readonly AudioSource _menuMusic;

        public MusicSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.GameState);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasGameState
                && (entity.gameState.current == GameState.Gameplay || entity.gameState.current == GameState.MainMenu);
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // SingleEntity expects exactly one entity, which holds because GameState is unique in
            // the meta context.
            bool ingame = entities.SingleEntity().gameState.current == GameState.Gameplay;
            Switch(ingame ? _menuMusic : _ingameMusic, ingame ? _ingameMusic : _menuMusic);
        }

        void Switch(AudioSource from, AudioSource to)
        {
            from.Stop();
            if (!to.isPlaying)
            {
                // Loop is set just before playing, so the track repeats whatever the AudioSource's
                // inspector setting.
                to.loop = true;
                to.Play();
            }
        }
    }
}
