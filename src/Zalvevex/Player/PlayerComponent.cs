/*
 * Flag that marks the single player entity; Unique gives the core context a playerEntity accessor.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
namespace Zalvevex
{
    [Core]
    [Unique]
    public class PlayerComponent : IComponent
    {
    }
}
