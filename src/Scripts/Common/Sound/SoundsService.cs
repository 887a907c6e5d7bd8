/*
 * Facade over MusicService and SfxService: the two properties forward the persisted enable flags,
 * and Mute and Unmmute switch both services on or off temporarily through SetTemporaryEnabled.
 */
using DG.Tweening;
using UnityEngine;
using Zenject;
using Zalvevex.Common;
using Zalvevex.Sound;
using UnityEngine.Audio;

namespace Zalvevex
{
    public class SoundsService
    {
        [Inject] readonly MusicService _music;
        [Inject] readonly SfxService _sfx;

        public bool MusicIsEnabled
        {
            get => _music.IsEnabled;
            set => _music.IsEnabled = value;
        }

        public bool SFXIsEnabled
        {
            get => _sfx.IsEnabled;
            set => _sfx.IsEnabled = value;
        }

        public void Mute()
        {
            SetEnabled(false);
        }

        public void Unmmute()
        {
            SetEnabled(true);
        }

        /// <summary>
        /// Goes through SetTemporaryEnabled, so the saved preferences read by MusicIsEnabled and
        /// SFXIsEnabled stay as they were.
        /// </summary>
        void SetEnabled(bool value)
        {
            _music.SetTemporaryEnabled(value);
            _sfx.SetTemporaryEnabled(value);
        }
    }
}
