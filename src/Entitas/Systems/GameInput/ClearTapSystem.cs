/*
 * Sets the destroy flag on each collected tap request once it has been reacted to;
 * AddDirectionChangeSystem gathers the same taps through its own collector.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.GameInput
{
    public class ClearTapSystem : ReactiveSystem<RequestsEntity>
    {
        public ClearTapSystem(Contexts contexts) : base(contexts.requests)
        {
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.TapInput);
        }

        protected override bool Filter(RequestsEntity entity)
        {
            return entity.isTapInput;
        }

        protected override void Execute(List<RequestsEntity> entities)
        {
            foreach (var entity in entities)
            {
                entity.flagDestroy = true;
            }
        }
    }
}
