/*
 * Meta-context component recording which QualitySource set the quality level.
 */
using Entitas;

namespace Zalvevex.Quality
{
    
    [Meta]
    public class QualitySourceComponent : IComponent
    {
        public QualitySource value;
    }
}
