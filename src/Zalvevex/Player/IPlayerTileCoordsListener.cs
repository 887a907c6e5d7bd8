/*
 * Callback interface receiving the player's changed tile coordinates as x and y.
 */
namespace Zalvevex
{
    public interface IPlayerTileCoordsListener
    {
        void OnPlayerTileCoordsChanged(int x, int y);
    }
}
