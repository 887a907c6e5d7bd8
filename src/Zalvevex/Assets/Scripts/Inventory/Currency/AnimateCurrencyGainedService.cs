/*
 * Keeps pending currency-gain animations, keyed by the currency total each one should end at. This
 * lets the label match a later currency change to its request.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Inventory.Currency
{
	/// <summary>
	/// Сервис, который передаёт инфу об анимировании лейбла в Currency Label
	/// </summary>
	public class AnimateCurrencyGainedService
	{
		public List<AnimateRequest> requests = new List<AnimateRequest>();

		public AnimateRequest AddRequest(Vector3 startPosition, int targetValue)
		{
			var animateRequest = new AnimateRequest(startPosition, targetValue);
			requests.Add(animateRequest);
			return animateRequest;
		}

		public AnimateRequest GetRequest(int targetVal)
		{
			// Takes the first request with that target and removes it, so each request is used
			// once. Returns null if no request matches.
			var res = requests.Find(req => req.targetValue == targetVal);
			if (res != null)
			{
				requests.Remove(res);
			}
			return res;
		}

		public void RemoveRequest(AnimateRequest request)
		{
			requests.Remove(request);
		}

		public class AnimateRequest
		{
			public Vector3 startPosition;
			public int targetValue;

			public AnimateRequest(Vector3 startPosition, int targetValue)
			{
				this.startPosition = startPosition;
				this.targetValue = targetValue;
			}
		}
	}
}
