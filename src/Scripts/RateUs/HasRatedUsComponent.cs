/*
 * Unique meta component holding whether the player has rated the game.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace Zalvevex.RateUs
{
    [Meta]
    [Unique]
    public class HasRatedUsComponent : IComponent
    {
        public bool value;
    }
}
