/*
 * Turns ad-end records on the meta context into analytics events. Each event carries the combined
 * doubled-reward amount when any reward-double entities exist.
 */
using System.Collections.Generic;
using Entitas;
using TD;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class AddAdEndEventSystem : ReactiveSystem<MetaEntity>
	{
		private readonly Contexts _contexts;

		[Inject]
		private readonly TDService _service;

		[Inject]
		private readonly TDAdEventBuilderService _builder;

		private readonly IGroup<MetaEntity> _doubleReward;

		public AddAdEndEventSystem(Contexts contexts) : base(contexts.meta)
		{
			this._contexts = contexts;
			this._doubleReward = this._contexts.meta.GetGroup(MetaMatcher.DoubleAdSCReward);
		}

		protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
		{
			return context.CreateCollector(MetaMatcher.AdEndData);
		}

		protected override bool Filter(MetaEntity entity)
		{
			return entity.hasAdEndData;
		}

		protected override void Execute(List<MetaEntity> entities)
		{
			// The doubled reward is computed once per batch, so every ad-end event in the batch
			// carries the same value.
			int? doubleReward = this.GetDoubleReward();
			foreach (MetaEntity metaEntity in entities)
			{
				AdEndDataComponent adEndData = metaEntity.adEndData;
				Dictionary<string, object> ev = this._builder.BuildEvent(adEndData, doubleReward);
				this._service.AddEvent(ev, null, null);
				metaEntity.flagDestroy = true;
			}
		}

		/// <summary>
		/// Sums every reward-double entity and flags each one for destruction. For example, two
		/// rewards of 50 give 100, and no entities give null rather than 0.
		/// </summary>
		private int? GetDoubleReward()
		{
			MetaEntity[] entities = this._doubleReward.GetEntities();
			if (entities.Length > 0)
			{
				int num = 0;
				foreach (MetaEntity metaEntity in entities)
				{
					num += metaEntity.doubleAdSCReward.value;
					metaEntity.flagDestroy = true;
				}
				return new int?(num);
			}
			return null;
		}
	}
}
