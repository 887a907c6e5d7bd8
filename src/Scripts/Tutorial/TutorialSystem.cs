/*
 * Feature that adds the tutorial initialize system, so milestones are built when the feature
 * initializes.
 */
using Zalvevex.Tutorial;
using Zenject;

namespace Zalvevex
{
    public class TutorialSystem : InjectableFeature
    {
        public TutorialSystem(Contexts contexts)
        {
            Add(new InitializeTutorialSystem());
        }
    }
}
