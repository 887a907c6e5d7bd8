/*
 * Runs a returning-player game and checks what the audio sources of the Sounds installer do. The
 * first test builds a settings window with an SFX toggle by hand, flips the toggle, and uses a
 * currency gain as the sound trigger. It then checks mute, the last one-shot and the stored flag.
 * The second test plays a run and goes back to the main menu, checking which music and ambience
 * sources play. It then shows that ambience started while effects were off plays once they are
 * turned back on.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Xunit;
using Zalvevex.Board;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.Host;
using Zalvevex.Inventory.Currency;
using Zalvevex.Sound;

namespace Zalvevex.Tests.Platform
{
    public class SoundTests
    {
        // Job 48
        [Fact]
        public void TheSfxToggleIsSavedAndMutesTheEffects()
        {
            using var printed = new Printed();
            Game game = Scene.Returning();
            GameObject settings = TestGame.Root("Settings", typeof(RectTransform), typeof(Window));
            GameObject item = GameData.Child(settings, "Sfx", typeof(RectTransform), typeof(Toggle), typeof(SFXToggle));
            // The label is wired by hand because the window is built here in code.
            item.GetComponent<SFXToggle>().label = GameData.Child(item, "Label", typeof(RectTransform), typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            TestGame.Activate(game, settings);
            game.Frames(1);
            var sounds = GameObject.Find("Sounds").GetComponent<SoundsMonoInstaller>();
            var currency = game.Container.Resolve<CurrencyService>();

            // Muting is checked after a frame. Adding currency is what would play a one-shot, and
            // with effects off none is recorded.
            item.GetComponent<Toggle>().isOn = false;
            currency.AddCurrency(5);
            game.Frames(1);
            Assert.True(sounds.sfxAudioSource.mute);
            Assert.Null(sounds.sfxAudioSource.lastOneShot);
            // The default passed in is true, so reading false proves the toggle wrote the key.
            Assert.False(game.Container.Resolve<IStorageService>().GetBool("tbs.sfx.enabled", true));

            item.GetComponent<Toggle>().isOn = true;
            currency.AddCurrency(5);
            game.Frames(1);
            Assert.False(sounds.sfxAudioSource.mute);
            // With effects back on, the same currency gain plays currencySpentSound on the effects
            // source.
            Assert.Same(sounds.currencySpentSound, sounds.sfxAudioSource.lastOneShot);
        }

        [Fact]
        public void ARunPlaysTheInGameMusicAndTheBiomeAmbienceAndTheMenuItsOwnMusic()
        {
            using var printed = new Printed();
            Game game = Scene.Returning();
            var sounds = GameObject.Find("Sounds").GetComponent<SoundsMonoInstaller>();
            // Each music source gets a clip, since an AudioSource with no clip has nothing to
            // play.
            sounds.menuMusicAudioSource.clip = new AudioClip();
            sounds.ingameMusicAudioSource.clip = new AudioClip();
            var ambient = new AudioClip();
            game.Contexts.meta.startingBiome.value.Sounds = new BiomeSounds { ambient = ambient };

            Scene.Run(game, () =>
            {
                Assert.True(sounds.ingameMusicAudioSource.isPlaying);
                Assert.False(sounds.menuMusicAudioSource.isPlaying);
                Assert.True(sounds.biomeAmbientAudioSource.isPlaying);
                Assert.Same(ambient, sounds.biomeAmbientAudioSource.clip);
            });
            // The callback above runs during the run; the assertion here requires the main menu
            // state to be reached within the limit of 10.
            Assert.True(game.RunUntil(() => game.State == GameState.MainMenu, 10));

            Assert.True(sounds.menuMusicAudioSource.isPlaying);
            Assert.False(sounds.ingameMusicAudioSource.isPlaying);
            Assert.False(sounds.biomeAmbientAudioSource.isPlaying);

            // Ambience that a run starts while the effects are off plays once they are turned on.
            var sfx = game.Container.Resolve<SfxService>();
            // Effects are turned off before the run starts, so the new ambience is set while
            // muted, and only the switch made inside the run can start it.
            sfx.IsEnabled = false;
            var next = new AudioClip();
            game.Contexts.meta.startingBiome.value.Sounds = new BiomeSounds { ambient = next };
            Scene.Run(game, () =>
            {
                sfx.IsEnabled = true;
                Assert.True(sounds.biomeAmbientAudioSource.isPlaying);
                Assert.Same(next, sounds.biomeAmbientAudioSource.clip);
            });
        }
    }
}
