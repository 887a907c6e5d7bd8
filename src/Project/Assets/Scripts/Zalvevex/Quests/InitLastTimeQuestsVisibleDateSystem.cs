/*
 * At initialization, copies the date stored under the quests-visible key into the meta context's
 * LastTimeQuestsVisibleDate, replacing any value already present, so listeners start from the
 * persisted date.
 */
using Entitas;
using JetBrains.Annotations;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Quests
{
    public class InitLastTimeQuestsVisibleDateSystem : IInitializeSystem
    {
        [Inject]
        private readonly IStorageService _storageService;

        private readonly Contexts _contexts;


        public InitLastTimeQuestsVisibleDateSystem(Contexts contexts)
        {
            _contexts = contexts;
        }
        
        public void Initialize()
        {
            _contexts.meta.ReplaceLastTimeQuestsVisibleDate(_storageService.GetDate("tbs.meta.lastTimeQuestsVisibleDate"));
        }
    }
}
