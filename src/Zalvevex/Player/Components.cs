/*
 * Core-context components for the player: the skin view reference and three single-listener
 * holders, which the matching Notify systems gather into groups and call.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Player
{
   
    [Core]
    public class SkinViewComponent : IComponent
    {
        /// <summary>
        /// Added by InitPlayerViewSystem when the Player object has an ISkinView.
        /// </summary>
        public ISkinView instance;
    }

    [Core]
    public class PlayerSpeedModifierListenerComponent : IComponent
    {
        public IPlayerSpeedModifierListener listner;
    }
    
    [Core]
    public class PlayerMovementDestinationListenerComponent : IComponent
    {
        public IPlayerMovementDestinationListener listner;
    }
    
    [Core]
    public class PlayerTileCoordsListenerComponent : IComponent
    {
        public IPlayerTileCoordsListener listner;
    }
}
