/*
 * Unique meta flag that asks HandleSaveRequestSystem to flush storage when raised.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex;

namespace Zalvevex
{
    [Meta]
    [UniquePrefix( "flag" )]
    [Unique]
    public class SaveRequestComponent : IComponent
    {
    }
}
