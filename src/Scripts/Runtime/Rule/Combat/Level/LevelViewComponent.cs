/*
 * Links a level label view to the entity it shows; the primary index allows only one view per
 * levelEntity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Combat
{
    [CoreAttribute]
    public class LevelViewComponent : IComponent
    {
        [PrimaryEntityIndex]
        public CoreEntity levelEntity;
        public ILevelView instance;
    }
}
