/*
 * Names five gacha states, with None first at zero.
 */
namespace Zalvevex.Gacha
{
    public enum GachaState
    {
        None,
        NotReady,
        Ready,
        ClaimRequested,
        RewardReady
    }
}
