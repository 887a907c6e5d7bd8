/*
 * Contract notified with a ReviveState value when the state changes.
 */
namespace Zalvevex.Revive
{
    public interface IReviveStateListener
    {
        void OnReviveStateChanged(ReviveState reviveState);
    }
}
