/*
 * At initialization, loads the stored last-quest-claimed date into the meta context's
 * LastQuestClaimedDate, replacing any existing value, so later systems and listeners start from
 * the saved date.
 */
using Entitas;
using JetBrains.Annotations;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Quests
{
    public class InitLastQuestClaimedDateSystem : IInitializeSystem
    {
        [Inject]
        private readonly IStorageService _storageService;

        private Contexts _contexts;


        public InitLastQuestClaimedDateSystem(Contexts contexts)
        {
            _contexts = contexts;
        }


        public void Initialize()
        {
            _contexts.meta.ReplaceLastQuestClaimedDate(_storageService.GetDate("tbs.meta.lastQuestClaimedDate"));
        }
    }
}
