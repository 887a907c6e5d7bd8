/*
 * Entitas Tween component that holds a target entity, indexed so tweens can be found by that
 * target.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Tweens
{
    [Tween]
    public class TweenTargetComponent : IComponent
    {
        [EntityIndex]
        public IEntity target;
    }
}
