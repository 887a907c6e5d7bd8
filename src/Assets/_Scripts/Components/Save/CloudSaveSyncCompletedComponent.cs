/*
 * Meta flag marking a finished cloud sync; it is not unique, so several entities can carry it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex;

namespace Zalvevex
{
    [Meta]
    [UniquePrefix( "flag" )]
    public class CloudSaveSyncCompletedComponent : IComponent
    {
    }
}
