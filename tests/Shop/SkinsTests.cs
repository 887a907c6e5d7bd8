/*
 * Unlocks and equips a skin through the skins service and reads the player's model from the core
 * context. Both are checked again after a restart over the same save folder.
 */
using Xunit;
using Zalvevex.Host;
using Zalvevex.Inventory.Skins;

namespace Zalvevex.Tests.Shop
{
    public class SkinsTests : ShopTestBase
    {
        // Job 39: an unlocked skin, once equipped, becomes the player's model; both are saved and loaded on the next start.
        [Fact]
        public void AnEquippedSkinChangesThePlayerAndIsLoadedOnTheNextStart()
        {
            var game = StartGame(0);
            var ranger = game.Data.ranger;
            var skins = game.Container.Resolve<SkinsService>();
            Assert.Equal(game.Data.knight, skins.GetEquiped());

            skins.UnlockSkin(ranger);
            game.Frames(2);
            skins.ChangeSkin(ranger);
            game.Frames(2);
            Assert.Equal(ranger, skins.GetEquiped());
            // StartsWith lets the instance's name carry a suffix after the prefab's name.
            Assert.StartsWith(ranger.prefab.name, PlayerModel(game));
            // The menu round trip runs before the restart, and the second game must read the
            // ranger as unlocked and equipped from the save.
            EnterMainMenu(game);

            game = Game.Start();
            ranger = game.Data.ranger;
            skins = game.Container.Resolve<SkinsService>();
            Assert.True(skins.IsUnlocked(ranger));
            Assert.Equal(ranger, skins.GetEquiped());
            Assert.StartsWith(ranger.prefab.name, PlayerModel(game));
        }

        private static string PlayerModel(Game game)
        {
            return ((SkinBehaviour)game.Contexts.core.playerEntity.skinView.instance).currentSkin.name;
        }
    }
}
