/*
 * Sends each analytics call to every injected provider in turn, so one call reaches each bound
 * backend. It drops empty genders and birth years before 1900. It logs a start event and the
 * device model as soon as injection completes.
 */
using System.Collections.Generic;
using UnityEngine;
using Zenject;

namespace Zalvevex.Common
{
	public class AnalyticsService
	{
		[Inject] private readonly List<IAnalyticsProvider> _providers;

		[Inject]
		protected void Inject()
		{
			// This runs after field injection, so the provider list is already filled when these
			// two events go out.
			LogEvent(CommonEvents.START_ANALYTICS);
			LogEvent(CommonEvents.USER_DEVICE, "device", SystemInfo.deviceModel);
		}

		public void SetGender(string gender)
		{
			if (string.IsNullOrEmpty(gender)) return;

			foreach (var provider in _providers)
			{
				provider.SetGender(gender);
			}
		}

		public void SetBirthYear(int birthYear)
		{
			// Any year below 1900, such as 0, is dropped before reaching the providers.
			if (birthYear < 1900) return;

			foreach (var provider in _providers)
			{
				provider.SetBirthYear(birthYear);
			}
		}

		public void LogEvent(string evt)
		{
			foreach (var provider in _providers)
			{
				provider.LogEvent(evt);
			}
		}

		public void LogEvent(string evt, string paramKey, string paramValue)
		{
			foreach (var provider in _providers)
			{
				provider.LogEvent(evt, paramKey, paramValue);
			}
		}

		public void LogEvent(string evt, string paramKey, float paramValue)
		{
			foreach (var provider in _providers)
			{
				provider.LogEvent(evt, paramKey, paramValue);
			}
		}

		public void LogEvent(string evt, string paramKey, int paramValue)
		{
			foreach (var provider in _providers)
			{
				provider.LogEvent(evt, paramKey, paramValue);
			}
		}

		public void LogEvent(string evt, string paramKey, object paramValue)
		{
			foreach (var provider in _providers)
			{
				provider.LogEvent(evt, paramKey, paramValue);
			}
		}

		public void LogEvent(string evt, Dictionary<string, object> parameters)
		{
			foreach (var provider in _providers)
			{
				provider.LogEvent(evt, parameters);
			}
		}

		/// <summary>
		/// Receipt and signature default to null for callers that have neither.
		/// </summary>
		public void LogInAppPurchase(string evt, string transId, string productId, double price, string currancyCode, string receipt = null, string signature = null)
		{
			foreach (var provider in _providers)
			{
				provider.LogInAppPurchase(evt, transId, productId, price, currancyCode, receipt, signature);
			}
		}

		/// <summary>
		/// Called from AnalyticsApplicationEvents whenever Unity reports a focus change.
		/// </summary>
		public void OnApplicationFocus(bool hasFocus)
		{
			foreach (var provider in _providers)
			{
				provider.OnApplicationFocus(hasFocus);
			}
		}

		public void OnApplicationPause(bool pauseStatus)
		{
			foreach (var provider in _providers)
			{
				provider.OnApplicationPause(pauseStatus);
			}
		}

		public void CreatePurchase(string productId, string priceCode, float price, PurchaseStatus status)
		{
			foreach (var provider in _providers)
			{
				// The event name is built from the status, so a status named Success yields
				// "inapp_purchase_success". No transaction ID, receipt or signature is passed.
				provider.LogInAppPurchase("inapp_purchase_" + status.ToString().ToLower(), null, productId, price, priceCode, null, null);
			}
		}
	}
}
