/*
 * Zenject installer for the audio setup: it binds the scene's audio sources and clips under string
 * ids, binds the master mixer, and registers SoundsService, SfxService and MusicService as single
 * shared instances. Consumers such as SfxService and PlayCurrencySpentSoundSystem resolve these
 * bindings by the same ids.
 */
using UnityEngine;
using Zenject;
using Zalvevex.Sound;
using UnityEngine.Audio;
using UnityAtoms;

namespace Zalvevex
{
    public class SoundsMonoInstaller : MonoInstaller
    {
        public UISound ui;
        public AudioMixer masterMixer;
        public AudioSource ingameMusicAudioSource;
        public AudioSource menuMusicAudioSource;
        public AudioSource sfxAudioSource;
        public AudioSource biomeAmbientAudioSource;
        public AudioSource clockAudioSource;
        public AudioClip currencySpentSound;
        public AudioClip reviveEndSound;
        public AudioSource fireLoopAudioSource;

        public override void InstallBindings()
        {
            Container.BindInstance(ui);
            // Each id must match the string in an [Inject(Id = ...)] field exactly, for example
            // "sfx", "biomeambient" and "fireloop" in SfxService; a mismatch leaves that
            // dependency unresolved.
            Container.BindInstance(ingameMusicAudioSource).WithId("ingame");
            Container.BindInstance(menuMusicAudioSource).WithId("menu");
            Container.BindInstance(sfxAudioSource).WithId("sfx");
            Container.BindInstance(biomeAmbientAudioSource).WithId("biomeambient");
            Container.BindInstance(clockAudioSource).WithId("clock");
            Container.BindInstance(currencySpentSound).WithId("CurrencySound");
            Container.BindInstance(fireLoopAudioSource).WithId("fireloop");
            Container.BindInstance(reviveEndSound).WithId("reviveend");
            
            // AsSingle gives every consumer in this container the same service instance, so the
            // enabled flags and sources are shared.
            Container.Bind<SoundsService>().AsSingle();
            Container.Bind<SfxService>().AsSingle();
            Container.Bind<MusicService>().AsSingle();

            // Bound without an id; SfxService injects AudioMixer by type alone.
            Container.BindInstance(masterMixer);
        }
    }
}
