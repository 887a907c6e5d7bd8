// Stand-in for Fabric's Answers SDK: prints each custom event instead of sending it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fabric.Answers
{
    public static class Answers
    {
        public static void LogCustom(string eventName, Dictionary<string, object> customAttributes = null)
        {
            Console.WriteLine("[Answers] " + eventName + " " + string.Join(", ", (customAttributes ?? new Dictionary<string, object>()).Select(p => p.Key + "=" + p.Value)));
        }
    }
}
