/*
 * Base for systems that consume request components: a collector gathers entities that gained the
 * request, subclasses apply them, then each is passed to FlagRequest.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Effect
{
    public abstract class ConsumeRequestSystem<TEntity> : ReactiveSystem<TEntity> where TEntity : class, IEntity
    {
        readonly IMatcher<TEntity> _matcher;

        private Func<TEntity, bool> _filterFunc;

        /// <summary>
        /// The collector is built here from the request component id and handed to the base, so
        /// GetTrigger is never needed; filterFunc decides which collected entities are kept.
        /// </summary>
        public ConsumeRequestSystem(Context<TEntity> context, int requestComponentId, Func<TEntity, bool> filterFunc) : base(context.CreateCollector(Matcher<TEntity>.AllOf(requestComponentId)))
        {
            _filterFunc = filterFunc;
        }

        protected override ICollector<TEntity> GetTrigger(IContext<TEntity> context)
        {
            throw new Exception("This should not be called");
        }

        protected override bool Filter(TEntity entity)
        {
            return _filterFunc.Invoke(entity);
        }

        protected override void Execute(List<TEntity> entities)
        {
            // Requests are applied before they are flagged, so ConsumeRequests still sees every
            // value.
            ConsumeRequests(entities);
            ClearRequests(entities);
        }

        protected abstract void ConsumeRequests(List<TEntity> entities);

        protected virtual void ClearRequests(List<TEntity> requestEntities)
        {
            foreach (var e in requestEntities)
            {
                FlagRequest(e);
            }
        }

        protected abstract void FlagRequest(TEntity e);
    }
}
