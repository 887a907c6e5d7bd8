/*
 * Eight revive states; None, the first, is the enum's default value.
 */
namespace Zalvevex.Revive
{
    public enum ReviveState
    {
        None,
        NotReviving,
        ModalDisplayed,
        WaitingForInput,
        CountdownPaused,
        Confirmed,
        Consumed,
        Rejected
    }
}
