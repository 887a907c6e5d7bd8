/*
 * Base for injectable condition assets that report whether they currently hold.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Conditions
{
	public abstract class Condition : ScriptableObject
	{
		[Inject] protected readonly Contexts _contexts;
		
		public abstract bool IsFulfilled();
	}
}
