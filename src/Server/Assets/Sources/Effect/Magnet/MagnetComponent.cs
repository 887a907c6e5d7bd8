/*
 * Unique meta component whose presence turns on magnet pulling of coins.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect
{
    [Meta, Unique]
    public class HasMagnetComponent : IComponent
    {
        public bool value;
    }    
}
