/*
 * Unique meta-context component holding the QualityLevel that SetQualitySystem applies.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Quality
{
    [Meta, Unique]
    public class QualityLevelComponent : IComponent
    {
        public QualityLevel value;
    }
}
