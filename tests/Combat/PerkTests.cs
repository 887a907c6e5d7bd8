/*
 * The wizard skin is equipped in the menu, and its perk is expected to set the loot-coin chance to
 * 0.5 only once the run starts. A paid revive then resumes the run, and the chance must still read
 * 0.5.
 */
using UnityEngine;
using Xunit;
using Zalvevex.Host;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.Skins;
using Zalvevex.Revive;

namespace Zalvevex.Tests.Combat
{
    public class PerkTests : CombatTestBase
    {
        // Job 20: the equipped skin's perk takes effect when a run starts, and a revive does not apply it again.
        [Fact]
        public void TheEquippedSkinsPerkAppliesWhenARunStartsAndNotAgainOnARevive()
        {
            Game game = StartGame();
            game.Container.Resolve<SkinsService>().ChangeSkin(game.Data.wizard);
            // The balance is raised by exactly the revive price, so the pay button can take it.
            game.Container.Resolve<CurrencyService>().AddCurrency(game.Data.reviveConfig.price);
            game.Frames(1);
            // Before the run no loot-coin chance exists, which shows the perk is not applied at
            // equip time.
            Assert.False(game.Contexts.core.hasLootCoinChance);

            Playing(game);
            Assert.Equal(0.5f, game.Contexts.core.lootCoinChance.value);

            // With the threshold at zero, the test expects the revive modal to appear right after
            // the death.
            game.Data.reviveConfig.distanceTreshold = 0;
            game.Contexts.core.playerEntity.ReplaceKilled(game.Data.fallDamage);
            Assert.True(game.RunUntil(() => game.Contexts.meta.reviveState.current == ReviveState.ModalDisplayed, 180));
            game.Frames(40);
            Assert.True(Game.Press(GameObject.Find("PayButton").transform));
            Assert.True(TestGame.TouchToResume(game));
            game.Frames(1);
            Assert.Equal(0.5f, game.Contexts.core.lootCoinChance.value);
        }
    }
}
