/*
 * Groups the quality systems in order: the initial level choice, the target framerate, then
 * applying level changes to Unity.
 */
using Zalvevex.Quality;

namespace Zalvevex {
    public class QualitySystem : InjectableFeature
    {
        public QualitySystem(Contexts contexts)
        {
            Add(new InitQualitySystem(contexts));
            Add(new SetTargetFramerateSystem());
            Add(new SetQualitySystem(contexts));
        }
    }
}
