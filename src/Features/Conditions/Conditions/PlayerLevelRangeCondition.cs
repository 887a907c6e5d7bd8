/*
 * Holds when the meta level, as an int, is within minLevel and maxLevel inclusive; if minLevel
 * exceeds maxLevel it never holds.
 */
using UnityEngine;

namespace Zalvevex.Conditions
{
	[CreateAssetMenu(menuName = "Conditions/Player Level Range Condition")]
	public class PlayerLevelRangeCondition : Condition
	{
		public int minLevel;
		public int maxLevel;
		
		public override bool IsFulfilled()
		{
			var lvl = _contexts.meta.metaLevel.value;
			return (int)lvl >= minLevel && (int)lvl <= maxLevel;
		}
	}
}
