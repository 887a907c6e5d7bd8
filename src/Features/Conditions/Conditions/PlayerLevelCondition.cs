/*
 * Holds when the meta level, as an int, lies inside minLevel to maxLevel inclusive, so 3 to 5
 * accepts 3, 4 and 5.
 */
using UnityEngine;

namespace Zalvevex.Conditions
{
	[CreateAssetMenu(menuName = "Conditions/Player Level Condition")]
	public class PlayerLevelCondition : Condition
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
