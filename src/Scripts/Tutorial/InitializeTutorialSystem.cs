/*
 * Entitas initialize system that builds the tutorial milestone state through the injected tutorial
 * service.
 */
using Entitas;
using Zenject;

namespace Zalvevex.Tutorial
{   
    public class InitializeTutorialSystem : IInitializeSystem
    {
        [Inject] private readonly TutorialService _tutService;
        public void Initialize()
        {
            _tutService.InitializeTutorialState();
        }
    }
}
