/*
 * Forwards Unity's application pause and focus messages to the analytics service, which passes
 * them on to each provider.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Common
{
	public class AnalyticsApplicationEvents : MonoBehaviour
	{
		[Inject] private readonly AnalyticsService _analyticsService;

		void OnApplicationPause(bool pauseStatus)
		{
			_analyticsService.OnApplicationPause(pauseStatus);
		}

		void OnApplicationFocus(bool hasFocus)
		{
			_analyticsService.OnApplicationFocus(hasFocus);
		}
	}
}
