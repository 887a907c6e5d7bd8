/*
 * Queues each listed condition asset for injection, since assets are not built by the container
 * and their [Inject] fields would otherwise stay empty.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Conditions
{
	[CreateAssetMenu(menuName = "Conditions/Conditions Installer")]
	public class ConditionsInstaller : ScriptableObjectInstaller
	{
		public Condition[] conditions;

		public override void InstallBindings()
		{
			foreach (var condition in conditions)
			{
				Container.QueueForInject(condition);
			}
		}
	}
}
