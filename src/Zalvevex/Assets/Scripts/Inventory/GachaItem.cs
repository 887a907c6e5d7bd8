/*
 * Item asset whose Receive sets the unique gacha state to ClaimRequested. _contexts must be
 * injected before Receive is called.
 */
using Zalvevex.Gacha;
using UnityEngine;
using Zenject;

namespace Zalvevex.Inventory
{
	[CreateAssetMenu(menuName = "Inventory/Gacha Items/Gacha Item")]
	public class GachaItem : Inventory.Item
	{
		[Inject]
		protected readonly Contexts _contexts;

		public override void Receive()
		{
			_contexts.meta.ReplaceGachaState(GachaState.ClaimRequested);
		}
	}
}
