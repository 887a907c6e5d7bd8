using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Effect.Pickup;
using Zalvevex.Host;
using Zalvevex.Inventory.Currency;

namespace Zalvevex.Tests.Combat
{
    // A returning player's game over a fresh save folder, and contact made the way the board makes it: an entity
    // put where the player stands, so their trigger colliders meet.
    public abstract class CombatTestBase : IDisposable
    {
        /// <summary>
        /// A fresh folder per test instance keeps one test's saves out of the next; Dispose hands
        /// the same folder to TestGame.Forget.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "zalvevex-combat-" + Guid.NewGuid().ToString("N"));

        protected Game StartGame()
        {
            return TestGame.ReturningPlayer(_folder);
        }

        // The run started and the player off the starting bonfire, whose trigger would meet what is put on the player.
        protected static Game Playing(Game game)
        {
            // Play is tried each frame until it returns true, for at most 300 frames.
            Assert.True(game.RunUntil(() => game.Play(), 300));
            Assert.True(game.RunUntil(() => game.State == GameState.Gameplay, 120));
            CoreEntity player = game.Contexts.core.playerEntity;
            Vector3 start = player.position.value;
            // Moving more than 1.2 units from where the run began means the runner has left its
            // start tile.
            Assert.True(game.RunUntil(() => Vector3.Distance(start, player.position.value) > 1.2f, 120));
            return game;
        }

        protected static CoreEntity Enemy(Game game, int level)
        {
            // Only an alive enemy with a level and an actor is taken. Its level is then
            // overwritten so the test decides the contact: an equal level loses to the player, and
            // a higher one kills them.
            CoreEntity enemy = game.Contexts.core.GetEntities()
                .First(e => e.isEnemy && e.hasLevel && e.hasActor && !e.hasKilled && e.position.value.x != 0f);
            enemy.ReplaceLevel(new SecureInt(level));
            return enemy;
        }

        protected static void Touch(Game game, CoreEntity entity)
        {
            entity.ReplacePosition(game.Contexts.core.playerEntity.position.value);
        }

        // A pickup made by its config where the player stands, then picked by the contact.
        protected static void Pick(Game game, BasicPickup config)
        {
            CoreEntity pickup = game.Contexts.core.CreateEntity();
            config.Create(pickup, game.Contexts.core.playerEntity.position.value);
            // Being picked disables the pickup entity. Ten frames is the allowance for the contact
            // to resolve.
            Assert.True(game.RunUntil(() => !pickup.isEnabled, 10));
        }

        protected static T Effect<T>(Game game, Action<T> set) where T : BasicPickup
        {
            T pickup = ScriptableObject.CreateInstance<T>();
            // A pickup made in code has no prefab, so the extra life's is borrowed to give Create
            // something to place.
            pickup.prefab = game.Data.extraLife.prefab;
            set(pickup);
            return pickup;
        }

        protected static int Coins(Game game)
        {
            return game.Container.Resolve<CurrencyService>().OwnedSCCurrency();
        }

        public void Dispose()
        {
            TestGame.Forget(_folder);
        }
    }
}
