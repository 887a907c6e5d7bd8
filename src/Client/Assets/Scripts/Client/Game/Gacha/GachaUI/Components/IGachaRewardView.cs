/*
 * Shows a skin reward and whether that skin is new.
 */
namespace Zalvevex.Gacha
{
    public interface IGachaRewardView
    {
        void ShowSkinReward(PlayerSkin skin, bool isNew);
    }
}
