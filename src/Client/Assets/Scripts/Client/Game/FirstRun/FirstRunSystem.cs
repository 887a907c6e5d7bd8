/*
 * Bundles the first-run systems, which run in the order they are added.
 */
namespace Zalvevex {
public class FirstRunSystem : InjectableFeature {
    public FirstRunSystem(Contexts contexts) {
        Add(new FirstRun.InitTrainingRunSystem(contexts));
        Add(new FirstRun.BlockGameOverSystem(contexts));
        Add(new FirstRun.RunEndedSystem(contexts));
    }
}
}
