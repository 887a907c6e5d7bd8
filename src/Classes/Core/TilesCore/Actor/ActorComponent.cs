/*
 * Links an entity to its IActor; the primary index allows only one entity per actor instance.
 */
namespace Zalvevex {
    using Entitas.CodeGeneration.Attributes;

    [Core, Tiles]
    public class ActorComponent : Entitas.IComponent {
        [PrimaryEntityIndex] public IActor instance;
    }
}
