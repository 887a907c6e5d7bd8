/*
 * At initialization, reads the stored next-quest-available date and writes it into the meta
 * context with a replace, which works whether or not the component already exists.
 */
using Entitas;
using JetBrains.Annotations;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Quests
{
    public class InitNextQuestAvailableDateSystem : IInitializeSystem
    {
        private Contexts _contexts;
        
        [Inject]
        private IStorageService _storageService;
        
        public InitNextQuestAvailableDateSystem(Contexts contexts)
        {
            _contexts = contexts;
        }
        
        public void Initialize()
        {
            _contexts.meta.ReplaceNextQuestAvailableDate(_storageService.GetDate("tbs.meta.nextQuestAvailableDate"));
        }
    }
}
