using Xunit;
using Zalvevex.Host;
using Zalvevex.Inventory.Skins;

namespace Zalvevex.Tests.Combat
{
    public class PerkTests : CombatTestBase
    {
        // Job 20: the equipped skin's perks take effect when a run starts.
        [Fact]
        public void TheEquippedSkinsPerkAppliesWhenARunStarts()
        {
            Game game = StartGame();
            game.Container.Resolve<SkinsService>().ChangeSkin(game.Data.ranger);
            game.Frames(1);
            Assert.False(game.Contexts.core.playerEntity.hasExtraLifes);

            Playing(game);
            Assert.Equal(1, game.Contexts.core.playerEntity.extraLifes.amount);
        }
    }
}
