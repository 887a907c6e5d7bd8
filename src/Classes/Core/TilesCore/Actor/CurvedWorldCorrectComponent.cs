/*
 * Flag component whose prefix names its generated accessor, as with flagDestroy.
 */
namespace Zalvevex.Actor {
    using Entitas;
    using Entitas.CodeGeneration.Attributes;

    [Core, UniquePrefix("flag")]
    public class CurvedWorldCorrectComponent : IComponent {
    }
}
