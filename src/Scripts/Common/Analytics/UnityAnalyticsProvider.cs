/*
 * Analytics backend that sends each event and its parameters through Unity Analytics as a custom
 * event.
 */
using System.Collections.Generic;

namespace Zalvevex.Common
{
    public class UnityAnalyticsProvider : AnalyticsProvider
    {
        protected override void Send(string evt, Dictionary<string, object> parameters)
        {
            UnityEngine.Analytics.Analytics.CustomEvent(evt, parameters);
        }
    }
}
