/*
 * Callback interface receiving the player's new movement destination as a Vector3.
 */
using UnityEngine;

namespace Zalvevex
{
    public interface IPlayerMovementDestinationListener
    {
        void OnPlayerMovementDestinationChanged(Vector3 destination);
    }
}
