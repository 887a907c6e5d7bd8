using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Zalvevex.Effect.Pickup;
using Zalvevex.Host;

namespace Zalvevex.Tests.Quests
{
    // Starts of the game for this area's tests: a fresh install, or a player who has finished the training run.
    internal static class QuestsGame
    {
        public static Game Fresh()
        {
            // Each start gets its own data folder through this process-wide variable, so saves
            // never carry over between tests. The "N" format writes the Guid without dashes.
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", Path.Combine(Path.GetTempPath(), "zalvevex-quests-" + Guid.NewGuid().ToString("N")));
            return Game.Start();
        }

        public static Game AfterTraining(Action<GameData> shape = null)
        {
            Game game = Fresh();
            // Unlocking the first bonfire lets the training run start on Play.
            game.Container.Resolve<FirstRunService>().FirstBonfireUnlocked(null);
            game.Play();
            game.Frames(1);
            TestGame.TapThroughTutorial(game);
            // The save request, given its frames, writes the finished training to the folder.
            game.Contexts.meta.flagSaveRequest = true;
            game.Frames(5);
            // The second start uses the same folder as the first one and so begins as a player who
            // has finished training.
            return Game.Start(shape);
        }

        // Extra quests, as the quest window's ad grants them.
        public static void ForceQuests(Game game, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // One boolean flag with two frames per grant: setting it twice before it is read
                // would grant only one quest.
                game.Contexts.meta.isNewQuestForced = true;
                game.Frames(2);
            }
        }

        public static MetaEntity[] Quests(Game game)
        {
            // The group can still hold entities flagged for destruction, and those are left out.
            return game.Contexts.meta.GetGroup(MetaMatcher.Quest).GetEntities().Where(q => !q.flagDestroy).ToArray();
        }

        public static MetaEntity Quest(Game game, Zalvevex.Quests.Quest asset)
        {
            return Quests(game).Single(q => q.questAsset.asset == asset);
        }

        // The engine's part of a contact: the physics reports the overlap once the object stands where the player is.
        public static void MoveOntoPlayer(Game game, GameObject go)
        {
            go.transform.position = game.Contexts.core.playerEntity.actor.instance.GetGameObject().transform.position;
        }

        // What the contact systems create when the player beats an enemy, touches a coin or is beaten.
        public static void BeatEnemy(Game game)
        {
            var core = game.Contexts.core;
            // First throws if no living enemy with an actor is on the board.
            core.CreateEntity().AddDamage(core.playerEntity, core.GetEntities().First(e => e.isEnemy && e.hasActor && !e.hasKilled));
        }

        public static void TouchCoin(Game game)
        {
            var core = game.Contexts.core;
            var coin = core.GetEntities().First(e => e.hasPickupConfig && e.pickupConfig.configObject is CoinPickup && e.hasActor && !e.hasPicked);
            core.CreateEntity().AddPickupCollision(coin.actor.instance, core.playerEntity.actor.instance);
        }

        public static void KillPlayer(Game game)
        {
            var hit = game.Contexts.core.CreateEntity();
            // A null source: the player is beaten by the enemy damage type alone.
            hit.AddDamage(null, game.Contexts.core.playerEntity);
            hit.AddDamageType(game.Data.enemyDamage);
        }
    }
}
