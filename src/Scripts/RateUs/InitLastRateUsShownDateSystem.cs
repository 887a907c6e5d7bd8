/*
 * On initialization, copies the date saved under key tbs.meta.lastRateUsShownDate into the unique
 * meta component, where the rest of the game can read it.
 */
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.RateUs
{
    public class InitLastRateUsShownDateSystem : IInitializeSystem
    {
        [Inject] private readonly IStorageService _storageService;
        private Contexts _contexts;

        public InitLastRateUsShownDateSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.meta.ReplaceLastRateUsShownDate(_storageService.GetDate("tbs.meta.lastRateUsShownDate"));
        }
    }
}
