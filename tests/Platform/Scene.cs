using System;
using UnityEngine;
using Zalvevex.Common;
using Zalvevex.Host;

namespace Zalvevex.Tests.Platform
{
    // A returning player's game, and the engine's part for the scene objects a test adds.
    public static class Scene
    {
        public static Game Returning()
        {
            var save = new StorageService();
            save.SetBool("FIRST_RUN_FINISHED", false);
            save.SetInt("tbs.startingGameState", (int)GameState.MainMenu);
            save.SaveImmiediate();
            return Game.Start();
        }

        // A short run that ends by a fall, and the game-over window's continue button.
        public static void Run(Game game, Action during = null)
        {
            if (!game.RunUntil(() => Game.IsShown(game.PlayButton), 60) || !game.Play() || !game.RunUntil(() => game.State == GameState.Gameplay, 120))
            {
                throw new InvalidOperationException("The run did not start");
            }
            game.Frames(1);
            during?.Invoke();
            game.Frames(30);
            game.Contexts.core.playerEntity.ReplaceKilled(game.Data.fallDamage);
            if (!game.RunUntil(() => Game.IsShown(game.ContinueButton), 300) || !Game.Press(game.ContinueButton))
            {
                throw new InvalidOperationException("The run did not end in the game-over window");
            }
            game.Frames(1);
        }

        public static GameObject Root(string name, params Type[] components)
        {
            var root = new GameObject(name);
            root.SetActive(false);
            foreach (Type type in components)
            {
                root.AddComponent(type);
            }
            return root;
        }

        // What Zenject's SceneContext does: inject the behaviours, then let them awake; their Start runs on the next frame.
        public static void Activate(Game game, GameObject root)
        {
            foreach (MonoBehaviour behaviour in root.GetComponentsInChildren<MonoBehaviour>(true))
            {
                game.Container.Inject(behaviour);
            }
            root.SetActive(true);
            game.Frames(1);
        }
    }
}
