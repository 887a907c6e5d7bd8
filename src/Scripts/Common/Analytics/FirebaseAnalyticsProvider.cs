/*
 * Analytics backend for Firebase that converts every parameter value to a string before logging.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Firebase.Analytics;

namespace Zalvevex.Common
{
    public class FirebaseAnalyticsProvider : AnalyticsProvider
    {
        protected override void Send(string evt, Dictionary<string, object> parameters)
        {
            // Invariant culture keeps 1.5 from becoming 1,5 on devices with a comma decimal
            // locale, and a null value becomes an empty string.
            FirebaseAnalytics.LogEvent(evt, parameters
                .Select(p => new Parameter(p.Key, Convert.ToString(p.Value, CultureInfo.InvariantCulture)))
                .ToArray());
        }
    }
}
