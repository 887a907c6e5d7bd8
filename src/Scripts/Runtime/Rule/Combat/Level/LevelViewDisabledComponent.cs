/*
 * Flag that blocks creation of a level view and makes RemoveLevelViewSystem remove an existing
 * one.
 */
using Entitas;

namespace Zalvevex.Combat
{
    [CoreAttribute]
    public class LevelViewDisabledComponent : IComponent
    {
    }
}
