namespace Zalvevex
{
    // Told by GameRestartService.RestartNow on every GameObject that carries it.
    public interface IGameRestart
    {
        /// <summary>
        /// Returns void and takes nothing, so an implementer cannot refuse a restart.
        /// </summary>
        void OnGameRestart();
    }
}
