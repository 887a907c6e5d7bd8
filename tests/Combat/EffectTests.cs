/*
 * Runs timed and counted effects through a live game. Each test starts a returning player's game
 * through CombatTestBase and then causes the effect in one of two ways: by asking EffectService
 * for it, or by moving an enemy onto the player or walking the runner into a hole. It then steps
 * frames until the player's components, the core context's flags or the shown objects reflect the
 * effect. Every wait uses RunUntil with a frame budget, so an effect that never lands fails the
 * test instead of hanging it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zalvevex.Combat;
using Zalvevex.Common;
using Zalvevex.Effect;
using Zalvevex.Effect.ExtraLifes;
using Zalvevex.Effect.LootCoin;
using Zalvevex.Host;
using Zalvevex.Inventory.Skins;

namespace Zalvevex.Tests.Combat
{
    public class EffectTests : CombatTestBase
    {
        // Job 21: an extra life absorbs a hit, its icon plays out and leaves the panel, and the short immortality that
        // follows absorbs the next hit, costing no other life, until it times out.
        [Fact]
        public void AnExtraLifeAbsorbsAHitThenImmortalityTimesOut()
        {
            Game game = StartGame();
            // The panel is built and injected before any extra life is granted; once the grant has
            // been processed, the test takes the panel's second child as the icon of that life.
            ExtraLifesPanelBehaviour panel = LifesPanel(game);
            game.Container.Resolve<SkinsService>().ChangeSkin(game.Data.ranger);
            Playing(game);
            // One frame after this request the player holds one extra life and the panel shows its
            // icon.
            game.Container.Resolve<EffectService>().SendExtraLifesForPlayerRequest(1);
            game.Frames(1);
            CoreEntity player = game.Contexts.core.playerEntity;
            // Enemies are set to level + 1, one above the player; EnemyTests shows such an enemy
            // kills an unshielded player.
            int level = (int)player.level.value;
            GameObject icon = panel.transform.GetChild(1).gameObject;
            Assert.True(icon.activeSelf);

            // The first hit is absorbed and starts immortality; the count read at the next check
            // still says 1, and the icon's lose animation switches on before the icon itself turns
            // off within 30 frames.
            Touch(game, Enemy(game, level + 1));
            Assert.True(game.RunUntil(() => game.Contexts.core.isImmortalityActive, 10));
            Assert.Equal(1, player.extraLifes.amount);
            Assert.True(icon.GetComponent<ExtraLifesPanelElement>()._animationIcon.gameObject.activeSelf);
            Assert.True(game.RunUntil(() => !icon.activeSelf, 30));

            // The second hit lands while immortality is active: five frames later the player is
            // alive and the count is unchanged.
            Touch(game, Enemy(game, level + 1));
            game.Frames(5);
            Assert.False(player.hasKilled);
            Assert.Equal(1, player.extraLifes.amount);

            // Immortality must time out within 70 frames; the hit after that takes the count from
            // 1 to 0.
            Assert.True(game.RunUntil(() => !game.Contexts.core.isImmortalityActive, 70));
            Touch(game, Enemy(game, level + 1));
            Assert.True(game.RunUntil(() => player.extraLifes.amount == 0, 10));
        }

        // Jobs 18 and 21: an immortal runner who falls into a hole survives, and the fall's neutralizer shows, then hides;
        // so at a second fall.
        [Fact]
        public void AFallWhileImmortalIsNeutralizedAndItsEffectShows()
        {
            Game game = Playing(StartGame());
            CoreEntity player = game.Contexts.core.playerEntity;
            // A single immortality long enough to cover both falls; the loop checks that the
            // neutralizer shows again after it has hidden once.
            game.Container.Resolve<EffectService>().SendImmortalityRequest(30f);
            for (int fall = 0; fall < 2; fall++)
            {
                TilesEntity hole = null;
                // The runner only moves in +x or +y, so only a hole with a larger x and a y at
                // least two rows ahead is reachable. The nearest one by x + y is chosen, and the
                // search repeats for up to 600 frames because the board grows ahead.
                Assert.True(game.RunUntil(() => (hole = game.Contexts.tiles.GetEntities().Where(t => t.isTile && t.hasTileType && t.tileType.value == game.Data.hole &&
                    t.tileCoords.x > player.tileCoords.x && t.tileCoords.y > player.tileCoords.y + 1).OrderBy(t => t.tileCoords.x + t.tileCoords.y).FirstOrDefault()) != null, 600));

                // WalkTo enters its target whatever the tile holds, so the runner steps into the
                // hole on purpose.
                Assert.True(new Pilot(game).WalkTo(hole.tileCoords.x, hole.tileCoords.y, 600));
                game.Frames(2);
                Assert.False(player.hasKilled);
                Assert.True(NeutralizerShown());
                // The neutralizer must hide within 240 frames before the second fall, or that
                // fall's check could see the first one.
                Assert.True(game.RunUntil(() => !NeutralizerShown(), 240));
            }
        }

        private static bool NeutralizerShown()
        {
            // A neutralizer counts as shown only while its object is active in the hierarchy, so
            // an inactive parent also hides it.
            return Object.FindObjectsOfType<FallDamageNeutralizer>().Any(neutralizer => neutralizer.gameObject.activeInHierarchy);
        }

        // Job 21: with a loot-coin chance, a killed enemy drops a coin: the balance grows, the kill still counts, and
        // the dropped coin is shown.
        [Fact]
        public void AKilledEnemyDropsALootCoin()
        {
            Game game = Playing(StartGame());
            CoreEntity player = game.Contexts.core.playerEntity;
            int level = (int)player.level.value;
            int coins = Coins(game);
            // A chance of 1 makes the drop certain, so a single kill must yield exactly one coin.
            game.Container.Resolve<EffectService>().SendLootCoinRequest(1f);

            // An enemy of the player's own level dies on contact, as EnemyTests shows.
            CoreEntity enemy = Enemy(game, level);
            Touch(game, enemy);
            Assert.True(game.RunUntil(() => !enemy.isEnabled, 10));
            // One more frame lets the balance update after the enemy is disabled.
            game.Frames(1);
            Assert.Equal(coins + 1, Coins(game));
            // Level + 1 confirms the kill was still counted while the coin dropped.
            Assert.Equal(level + 1, (int)player.level.value);
            Assert.Single(Object.FindObjectsOfType<DroppedCoinBehaviour>());
        }

        // Job 21: the player's death ends invincibility; game over ends the timed effects and resets extra lives, speed,
        // exp bonus and loot-coin chance.
        [Fact]
        public void EffectsEndAtGameOver()
        {
            Game game = Playing(StartGame());
            var core = game.Contexts.core;
            CoreEntity player = core.playerEntity;
            var effects = game.Container.Resolve<EffectService>();
            effects.SendImmortalityRequest(30f);
            effects.SendInvincibilityRequest(30f);
            // Six effects are requested together; after one frame both flags are on and the extra
            // lives, speed and exp bonus read (2, 0.5, 0.25).
            effects.SendExtraLifesForPlayerRequest(2);
            effects.SendVelocityModifierRequest(0.5f);
            effects.SendExpBonusRequest(0.25f);
            effects.SendLootCoinRequest(0.5f);
            game.Frames(1);
            Assert.True(core.isImmortalityActive && core.isInvincibilityActive);
            Assert.Equal((2, 0.5f, 0.25f), (player.extraLifes.amount, player.speedModifier.value, core.expBonus.value));

            // The fall kills the player; one frame later invincibility is already off, well before
            // game over.
            player.ReplaceKilled(game.Data.fallDamage);
            game.Frames(1);
            Assert.False(core.isInvincibilityActive);
            Assert.True(game.RunUntil(() => game.State == GameState.GameOver, 300));
            // One frame after game over, the resets are expected to be visible.
            game.Frames(1);
            Assert.False(core.isImmortalityActive || core.isInvincibilityActive);
            // No Timer or CyclesTimer entity may remain, so no timed effect can fire into the next
            // run.
            Assert.Empty(core.GetGroup(CoreMatcher.Timer).GetEntities());
            Assert.Empty(core.GetGroup(CoreMatcher.CyclesTimer).GetEntities());
            // The extra-lives component is removed, while speed, exp bonus and loot-coin chance
            // stay present but reset to zero.
            Assert.False(player.hasExtraLifes);
            Assert.Equal((0f, 0f, 0f), (player.speedModifier.value, core.expBonus.value, core.lootCoinChance.value));
        }

        // The lives panel of the gameplay screen, with a life icon whose loss plays a two-frame sprite animation.
        private static ExtraLifesPanelBehaviour LifesPanel(Game game)
        {
            GameObject prefab = game.Data.Prefab("LifeIcon", typeof(RectTransform), typeof(ExtraLifesPanelElement));
            var element = prefab.GetComponent<ExtraLifesPanelElement>();
            element._solidIcon = GameData.Child(prefab, "Solid", typeof(RectTransform), typeof(Image));
            element._animationIcon = GameData.Child(prefab, "Lose", typeof(RectTransform), typeof(Image), typeof(UISpriteAnimationControlled))
                .GetComponent<UISpriteAnimationControlled>();
            // Two blank sprites of 0.1 each keep the lose animation short, well inside the
            // 30-frame wait for the icon to go.
            element._animationIcon.frames = new[] { new Sprite(), new Sprite() };
            element._animationIcon.frameDuration = 0.1f;
            // The lose animation starts hidden; the test expects it to switch on only when a life
            // is lost.
            element._animationIcon.gameObject.SetActive(false);

            var root = new GameObject("LifesPanel");
            // The root stays inactive while components are added and injected, so the panel's
            // Unity lifecycle methods run only when the root is switched on, after injection.
            root.SetActive(false);
            root.AddComponent<RectTransform>();
            var panel = root.AddComponent<ExtraLifesPanelBehaviour>();
            panel.LifesIconPrefab = prefab;
            // Passing true includes inactive children, so every behaviour under the root gets its
            // dependencies.
            foreach (MonoBehaviour behaviour in root.GetComponentsInChildren<MonoBehaviour>(true))
            {
                game.Container.Inject(behaviour);
            }
            root.SetActive(true);
            return panel;
        }
    }
}
