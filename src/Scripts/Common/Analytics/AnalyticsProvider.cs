/*
 * Base for analytics backends: each public call becomes one event name plus a dictionary of
 * parameters handed to Send, the one method a backend overrides. The gender, birth year, focus and
 * pause calls have empty bodies here.
 */
using System.Collections.Generic;

namespace Zalvevex.Common
{
    // Every form of event reaches the provider's SDK as a name with parameters.
    public abstract class AnalyticsProvider : IAnalyticsProvider
    {
        protected abstract void Send(string evt, Dictionary<string, object> parameters);

        public void SetGender(string gender)
        {
        }

        public void SetBirthYear(int birthYear)
        {
        }

        public void LogEvent(string evt)
        {
            // Sends an empty dictionary rather than null, so Send never receives null from this
            // overload.
            Send(evt, new Dictionary<string, object>());
        }

        public void LogEvent(string evt, string paramKey, string paramValue)
        {
            // Each single-parameter overload wraps its value in a one-entry dictionary; the typed
            // overloads differ only in the value boxed into it.
            Send(evt, new Dictionary<string, object> { { paramKey, paramValue } });
        }

        public void LogEvent(string evt, string paramKey, float paramValue)
        {
            Send(evt, new Dictionary<string, object> { { paramKey, paramValue } });
        }

        public void LogEvent(string evt, string paramKey, int paramValue)
        {
            Send(evt, new Dictionary<string, object> { { paramKey, paramValue } });
        }

        public void LogEvent(string evt, string paramKey, object paramValue)
        {
            Send(evt, new Dictionary<string, object> { { paramKey, paramValue } });
        }

        public void LogEvent(string evt, Dictionary<string, object> parameters)
        {
            // Passes the caller's dictionary straight through, so a null here reaches Send as
            // null.
            Send(evt, parameters);
        }

        public void LogInAppPurchase(string evt, string transId, string productId, double price, string currencyCode, string receipt, string signature)
        {
            // A purchase becomes an ordinary event named by evt, carrying transaction, product,
            // price and currency parameters.
            Send(evt, new Dictionary<string, object>
            {
                { "transaction_id", transId },
                { "product_id", productId },
                { "price", price },
                { "currency", currencyCode }
            });
        }

        public void OnApplicationFocus(bool hasFocus)
        {
        }

        public void OnApplicationPause(bool pauseStatus)
        {
        }
    }
}
