using System;
using Zalvevex.Common;
using Zalvevex.Host;

namespace Zalvevex.Tests.Platform
{
    // A returning player's game over the folder Printed set, and a short run.
    public static class Scene
    {
        public static Game Returning()
        {
            // Reads the folder a Printed set. Without a live Printed, the path is null.
            return TestGame.ReturningPlayer(Environment.GetEnvironmentVariable("ZALVEVEX_DATA"));
        }

        // A short run that ends by a fall, and the game-over window's continue button.
        public static void Run(Game game, Action during = null)
        {
            // Stops at the first step that does not happen within its frame limit.
            if (!game.RunUntil(() => Game.IsShown(game.PlayButton), 60) || !game.Play() || !game.RunUntil(() => game.State == GameState.Gameplay, 120))
            {
                throw new InvalidOperationException("The run did not start");
            }
            game.Frames(1);
            // Runs one frame into gameplay, before the 30 frames of play.
            during?.Invoke();
            game.Frames(30);
            game.Contexts.core.playerEntity.ReplaceKilled(game.Data.fallDamage);
            if (!game.RunUntil(() => Game.IsShown(game.ContinueButton), 300) || !Game.Press(game.ContinueButton))
            {
                throw new InvalidOperationException("The run did not end in the game-over window");
            }
            // One frame for the continue press to take effect.
            game.Frames(1);
        }
    }
}
