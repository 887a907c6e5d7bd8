/*
 * Adds one destroy system per context that has the Destroy flag, each given that context's own
 * component index, since indices are generated per context.
 */
using Zalvevex.Effect;

namespace Zalvevex
{
	public class DestroySystem : Feature
	{
		public DestroySystem(Contexts contexts)
		{
			Add(new GenericDestroySystem<CoreEntity>(contexts.core, CoreComponentsLookup.Destroy));
			Add(new GenericDestroySystem<TilesEntity>(contexts.tiles, TilesComponentsLookup.Destroy));
			Add(new GenericDestroySystem<MetaEntity>(contexts.meta, MetaComponentsLookup.Destroy));
			Add(new GenericDestroySystem<RequestsEntity>(contexts.requests, RequestsComponentsLookup.Destroy));
			Add(new GenericDestroySystem<TweenEntity>(contexts.tween, TweenComponentsLookup.Destroy));
			Add(new GenericDestroySystem<AnalyticsEntity>(contexts.analytics, AnalyticsComponentsLookup.Destroy));
		}
	}
}
