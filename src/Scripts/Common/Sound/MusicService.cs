/*
 * Music on/off setting and volume fades for the in-game and menu AudioSources. The flag is read
 * from storage, defaulting to on, and writing it both mutes or unmutes the two sources and saves
 * it. SetTemporaryEnabled instead toggles the sources' enabled state without saving. Fades tween
 * the master mixer's exposed music volume parameter over half a second.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Audio;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Sound
{
    public class MusicService
    {
        const string saveKey = "tbs.music.enabled";
        const string musicVolumePropertyName = "MusicVolume";

        [Inject]
        readonly IStorageService _storage;

        [Inject]
        readonly AudioMixer _masterMixer;

        [Inject(Id = "ingame")]
        readonly AudioSource _ingameMusicSource;

        [Inject(Id = "menu")]
        readonly AudioSource _menuMusicSource;

        [Inject]
        void Inject()
        {
            // Runs once after injection, reapplying the stored value so both sources start muted
            // or unmuted to match it, and writing the same value back to storage.
            IsEnabled = IsEnabled;
        }

        public bool IsEnabled
        {
            get
            {
                return _storage.GetBool(saveKey, true);
            }
            set
            {
                _ingameMusicSource.mute = _menuMusicSource.mute = !value;
                _storage.SetBool(saveKey, value);
            }
        }

        public void SetTemporaryEnabled(bool value)
        {
            // Toggles the components rather than muting, so the saved preference and the mute
            // state stay as they are.
            _ingameMusicSource.enabled = _menuMusicSource.enabled = value;
        }

        public void FadeOutMusic()
        {
            // −80 dB is the bottom of a Unity mixer's range and 0 dB is unattenuated.
            FadeTo(-80);
        }

        public void FadeInMusic()
        {
            FadeTo(0);
        }

        void FadeTo(float decibels)
        {
            DOTween.To(() => {
                    // Each fade starts from the parameter's current value, so a fade that begins
                    // midway through another continues from the level reached.
                    _masterMixer.GetFloat(musicVolumePropertyName, out var v);
                    return v;
                },
                x => _masterMixer.SetFloat(musicVolumePropertyName, x),
                decibels, 0.5f);
        }
    }
}
