/*
 * Plays the game's sound effects through three injected audio sources and a mixer. A saved on/off
 * flag, read with a default of on, mutes or unmutes all three sources together. One-shot effects,
 * a fire loop and a looping biome ambience each use their own source. Ambience changes crossfade
 * by tweening a mixer volume parameter.
 */
using DG.Tweening;
using UnityEngine;
using Zenject;
using Zalvevex.Common;
using UnityEngine.Audio;

namespace Zalvevex.Sound
{
    public class SfxService
    {
        const float BLEND_HALF_WIDTH = 0.5f;

        [Inject]
        readonly SoundsService _soundsService;

        [Inject]
        readonly AudioMixer _masterMixer;

        [Inject(Id = "sfx")]
        readonly AudioSource _sfxAudioSource;

        [Inject(Id = "biomeambient")]
        readonly AudioSource _biomeAmbientSource;

        [Inject(Id = "fireloop")]
        readonly AudioSource _fireLoopAudioSource;

        const string saveKey = "tbs.sfx.enabled";
        const string sfxVolumePropertyName = "SfxVolume";
        const string biomeAmbientVolumePropertyName = "BiomeAmbientVolume";

        /// <summary>
        /// Remembers that ambience was requested, even while muted, so that turning sound back on
        /// can restart it.
        /// </summary>
        bool isBiomeAmbientPlaying = false;

        [Inject]
        readonly IStorageService _storage;

        /// <summary>
        /// Zenject calls this after field injection, so storage and the sources are set before Init
        /// runs.
        /// </summary>
        [Inject]
        void Inject()
        {
            Init();
        }

        public void Init()
        {
            // Reads the saved flag and passes it back through the setter, so the sources' mute
            // state matches storage at startup.
            IsEnabled = IsEnabled;
        }

        public bool IsEnabled
        {
            get
            {
                // Read from storage on every access.
                return _storage.GetBool(saveKey, true);
            }
            set
            {
                var m = !value;

                _sfxAudioSource.mute = m;
                _fireLoopAudioSource.mute = m;
                _biomeAmbientSource.mute = m;

                // A source that was never started while disabled stays silent when unmuted, so it
                // is started here if ambience was requested.
                if(value && isBiomeAmbientPlaying)
                    _biomeAmbientSource.Play();
                
                _storage.SetBool(saveKey, value);
            }
        }

        public void SetTemporaryEnabled(bool value)
        {
            // Toggles the components rather than mute, leaves the saved flag unchanged and does
            // not affect the fire loop.
            _sfxAudioSource.enabled = _biomeAmbientSource.enabled = value;
        }

        public void PlayClip(AudioClip clip)
        {
            if (IsEnabled && clip != null)
                _sfxAudioSource.PlayOneShot(clip);
        }

        public void PlayFireLoop()
        {
            _fireLoopAudioSource.Play();
        }

        public void StopFireLoop()
        {
            _fireLoopAudioSource.Stop();
        }

        public void PlayBiomeAmbient(AudioClip clip)
        {
            // Set even when sound is off, so a later IsEnabled = true starts this clip.
            isBiomeAmbientPlaying = true;
            _biomeAmbientSource.clip = clip;
            _biomeAmbientSource.loop = true;
            if (IsEnabled)
            {
                _biomeAmbientSource.Play();
            }
        }

        public void StopBiomeAmbient()
        {
            _biomeAmbientSource.Stop();
            isBiomeAmbientPlaying = false;
        }

        public void TransitionBiomeAmbientTo(AudioClip clip, float transitionTime = 3f)
        {
            // Fades the ambient mixer volume to -80 dB, swaps and starts the new clip, then fades
            // back to 0 dB; with the default 3 seconds, the whole change takes 6 seconds.
            DOTween.Sequence()
                .Append(DOTween.To(() => {
                        _masterMixer.GetFloat(biomeAmbientVolumePropertyName, out var v);
                        return v;
                    }, 
                    x => _masterMixer.SetFloat(biomeAmbientVolumePropertyName, x), 
                EnabledToDecibels(false), transitionTime))
                .AppendCallback(() => {
                    _biomeAmbientSource.clip = clip;
                    _biomeAmbientSource.Play();

                })
                .Append(DOTween.To(() => {
                        _masterMixer.GetFloat(biomeAmbientVolumePropertyName, out var v);
                        return v;
                    }, 
                    x => _masterMixer.SetFloat(biomeAmbientVolumePropertyName, x), 
                EnabledToDecibels(true), transitionTime)).Play();
        }

        void SetSfx(int newValue)
        {
            DOTween.To(() => {
                        _masterMixer.GetFloat(sfxVolumePropertyName, out var v);
                        return v;
                    }, 
                    x => _masterMixer.SetFloat(sfxVolumePropertyName, x), 
                newValue, 0.2f);
        }

        int EnabledToDecibels(bool isEnabled)
        {
            return isEnabled ? 0 : -80;
        }
    }
}
