/*
 * Condition that holds when the meta level, converted to int, reaches minMetaLevel or more.
 */
using UnityEngine;

namespace Zalvevex.Conditions
{
	[CreateAssetMenu(menuName = "Conditions/Min Meta Level Condition")]
	public class MinMetaLevelCondition : Condition
	{
		public int minMetaLevel;
		
		public override bool IsFulfilled()
		{
			return (int)_contexts.meta.metaLevel.value >= minMetaLevel;
		}
	}
}
