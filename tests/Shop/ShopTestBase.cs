using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.Host;

namespace Zalvevex.Tests.Shop
{
    // A started game over a fresh save folder, and the engine's part for the scene objects a test adds.
    public abstract class ShopTestBase : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, so saves never carry over between tests. Dispose
        /// forgets it.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "zalvevex-shop-" + Guid.NewGuid().ToString("N"));

        // A returning player (first run over) with the given coins and any other saved values.
        protected Game StartGame(int coins, Action<StorageService> save = null)
        {
            // Coins are seeded before the caller's values, so a caller can still override the
            // currency key.
            return TestGame.ReturningPlayer(_folder, storage =>
            {
                storage.SetInt("tbs.meta.currency", coins);
                save?.Invoke(storage);
            });
        }

        protected static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            return GameData.Child(parent, name, components);
        }

        protected static bool IsOpen(ModalWindow modal)
        {
            // A modal counts as open when its canvas group is visible, so alpha must be above 0.
            return modal.GetComponent<CanvasGroup>().alpha > 0f;
        }

        // Leaves the main menu for the screen before a run and comes back.
        protected static void EnterMainMenu(Game game)
        {
            var states = game.Container.Resolve<GameStateService>();
            // Two frames after each state change let the systems that react to it run.
            states.SetState(GameState.PreGameplay);
            game.Frames(2);
            states.SetState(GameState.MainMenu);
            game.Frames(2);
        }

        protected static int Coins(Game game)
        {
            // The balance is cast to int for comparison with literal counts.
            return (int)game.Contexts.meta.currency.value;
        }

        protected static StorageService Saved()
        {
            return new StorageService();
        }

        public void Dispose()
        {
            TestGame.Forget(_folder);
        }
    }
}
