/*
 * Condition that holds while the biome service still has at least one biome left to unlock.
 */
using Zalvevex.Board;
using UnityEngine;
using Zenject;

namespace Zalvevex.Conditions
{
	[CreateAssetMenu(menuName = "Conditions/Is Any Biome To Unlock Left")]
	public class IsAnyBiomeToUnlockLeftCondition : Condition
	{
		[Inject] readonly BiomeService _biomeService;
		
		public override bool IsFulfilled()
		{
			return _biomeService.IsAnyBiomeToUnlockLeft();
		}
	}
}
