/*
 * Callback interface receiving the player's changed speed modifier as a float.
 */
namespace Zalvevex
{
    public interface IPlayerSpeedModifierListener
    {
        void OnPlayerSpeedModifierChanged(float value);
    }
}
