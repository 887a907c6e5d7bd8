namespace Zalvevex
{
    // Stored as an int under "tbs.startingGameState": keep the numbering.
    public enum GameState
    {
        /// <summary>
        /// Value 0, which Game.State reports while meta has no gameState component.
        /// </summary>
        None,
        Preboot,
        MainMenu,
        MenuGameplay,
        PreGameplay,
        Gameplay,
        Revive,
        GameOver
    }
}
