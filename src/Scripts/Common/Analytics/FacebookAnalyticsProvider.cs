/*
 * Analytics backend that sends each event to the Facebook SDK as an app event with no value to
 * sum.
 */
using System.Collections.Generic;
using Facebook.Unity;

namespace Zalvevex.Common
{
    public class FacebookAnalyticsProvider : AnalyticsProvider
    {
        protected override void Send(string evt, Dictionary<string, object> parameters)
        {
            FB.LogAppEvent(evt, null, parameters);
        }
    }
}
