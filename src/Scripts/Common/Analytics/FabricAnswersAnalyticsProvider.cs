/*
 * Analytics backend that forwards each event and its parameter dictionary unchanged to Fabric
 * Answers as a custom event.
 */
using System.Collections.Generic;
using Fabric.Answers;

namespace Zalvevex.Common
{
    public class FabricAnswersAnalyticsProvider : AnalyticsProvider
    {
        protected override void Send(string evt, Dictionary<string, object> parameters)
        {
            Answers.LogCustom(evt, parameters);
        }
    }
}
