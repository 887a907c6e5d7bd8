using System;
using System.IO;
using UnityEngine;
using Zalvevex.Common;
using Zalvevex.Host;

namespace Zalvevex.Tests
{
    // Setup shared by the test areas: a started game over a save folder, and the engine's part for scene objects.
    public static class TestGame
    {
        // A returning player over the save folder: the first run and its tutorial are over and the game opens on the main menu.
        public static Game ReturningPlayer(string folder, Action<StorageService> stored = null)
        {
            // Set before the storage is built and the game started, so what is stored below and
            // what the game reads sit in the test's own folder.
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", folder);
            var storage = new StorageService();
            storage.SetBool("FIRST_RUN_FINISHED", false);
            storage.SetInt("tbs.startingGameState", (int)GameState.MainMenu);
            storage.SetBool("first_run_finished", true);
            // The caller's values go in after the defaults, so they can override them, and before
            // the save, so they are on disk when the game starts.
            stored?.Invoke(storage);
            // Saved before Game.Start, so the game opens on the state stored here.
            storage.SaveImmiediate();
            return Game.Start();
        }

        // The first run's tutorial pauses it on a dialog, a tap a step.
        public static void TapThroughTutorial(Game game)
        {
            // Ends once the round is no longer paused, or once a tap is refused. The frame after
            // each tap lets the dialog move to its next step.
            while (game.Contexts.core.isRoundPaused && game.Tap())
            {
                game.Frames(1);
            }
        }

        // A confirmed revive waits for a touch of the screen, then the run resumes.
        public static bool TouchToResume(Game game)
        {
            // Gives up, returning false, if the revive never comes to wait for input within the
            // limit.
            if (!game.RunUntil(() => game.Contexts.meta.reviveState.current == Revive.ReviveState.WaitingForInput, 180))
            {
                return false;
            }
            // Pressed for exactly one frame, then released, so the game sees a single touch.
            Input.SetMouseButton(0, true);
            game.Frames(1);
            Input.SetMouseButton(0, false);
            return game.RunUntil(() => game.State == GameState.Gameplay, 60);
        }

        // What the game and the stand-ins print while the action runs.
        public static string Printed(Action action)
        {
            var printed = new StringWriter();
            TextWriter console = Console.Out;
            // Everything written to Console.Out while the action runs goes into the buffer.
            Console.SetOut(printed);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally, so an action that throws does not leave the console
                // captured for later tests.
                Console.SetOut(console);
            }
            return printed.ToString();
        }

        // Forgets the save folder and deletes it.
        public static void Forget(string folder)
        {
            // Cleared before the folder goes, so a later game cannot pick up a deleted folder.
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", null);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        // What Zenject's SceneContext does for a scene object: inject its behaviours, then let it awake.
        public static void Activate(Game game, GameObject root)
        {
            // Passing true includes inactive behaviours, and the root is still inactive here.
            foreach (MonoBehaviour behaviour in root.GetComponentsInChildren<MonoBehaviour>(true))
            {
                game.Container.Inject(behaviour);
            }
            // Activated only after injection, so Awake and OnEnable already see the injected
            // members.
            root.SetActive(true);
        }

        // An inactive scene object with the given components, to be activated once set up.
        public static GameObject Root(string name, params Type[] components)
        {
            var root = new GameObject(name);
            // Inactive before any component is added, so none of them awakes before Activate
            // injects it.
            root.SetActive(false);
            foreach (Type type in components)
            {
                root.AddComponent(type);
            }
            return root;
        }
    }
}
