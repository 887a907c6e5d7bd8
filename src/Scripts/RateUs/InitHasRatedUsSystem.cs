/*
 * On initialization, loads the flag stored under key tbs.meta.ratedUs into the unique meta
 * component. False is passed as the default for when nothing is stored.
 */
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.RateUs
{
    public class InitHasRatedUsSystem : IInitializeSystem
    {
        [Inject] private readonly IStorageService _storageService;
        private Contexts _contexts;

        public InitHasRatedUsSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.meta.ReplaceHasRatedUs(_storageService.GetBool("tbs.meta.ratedUs", false));
        }
    }
}
