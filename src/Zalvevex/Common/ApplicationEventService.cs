namespace Zalvevex.Common
{
    public interface IApplicationEventService
    {
        BetterEvent<bool> ApplicationPause { get; }
    }

    // Passes the engine's pause message on to the services that are not scene objects.
    public class ApplicationEventService : Manager<ApplicationEventService>, IApplicationEventService
    {
        public BetterEvent<bool> ApplicationPause { get; } = new BetterEvent<bool>(10);

        private void OnApplicationPause(bool paused)
        {
            ApplicationPause.Invoke(paused);
        }
    }
}
