/*
 * Destroys every entity that got the given flag component.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace Zalvevex
{
	public class GenericDestroySystem<TEntity> : ReactiveSystem<TEntity> where TEntity : Entity
	{
		readonly int _componentId;

		IMatcher<TEntity> _matcher;

		/// <summary>
		/// The collector is built here and handed to the base, so the base never needs GetTrigger.
		/// </summary>
		public GenericDestroySystem(Context<TEntity> context, int componentId) : base(context.CreateCollector(Matcher<TEntity>.AllOf(componentId)))
		{
			_componentId = componentId;
			_matcher = Matcher<TEntity>.AllOf(_componentId);
		}

		protected override ICollector<TEntity> GetTrigger(IContext<TEntity> context)
		{
			throw new Exception("this should not be called");
		}

		protected override bool Filter(TEntity entity)
		{
			// Skips entities whose flag was removed after collection.
			return _matcher.Matches(entity);
		}

		protected override void Execute(List<TEntity> entities)
		{
			foreach (var e in entities)
			{
				e.Destroy();
			}
		}
	}
}
