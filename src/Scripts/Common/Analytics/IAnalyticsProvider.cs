/*
 * Contract shared by analytics backends: user attributes, events with none, one or many
 * parameters, in-app purchase records with receipt data, and application focus and pause
 * notifications. Overloads for string, float, int and object values let callers log a single
 * parameter without building a dictionary.
 */
using System.Collections.Generic;

namespace Zalvevex.Common
{
    public interface IAnalyticsProvider
    {
        void SetGender(string gender);
        void SetBirthYear(int birthYear);
        void LogEvent(string evt);
        void LogEvent(string evt, string paramKey, string paramValue);
        void LogEvent(string evt, string paramKey, float paramValue);
        void LogEvent(string evt, string paramKey, int paramValue);
        void LogEvent(string evt, string paramKey, object paramValue);
        void LogEvent(string evt, Dictionary<string, object> parameters);
        void LogInAppPurchase(string evt, string transId, string productId, double price, string currencyCode, string receipt, string signature);
        void OnApplicationFocus(bool hasFocus);
        void OnApplicationPause(bool pauseStatus);
    }
}
