// Stand-in for Firebase Analytics: prints each event instead of sending it.
using System;
using System.Linq;

namespace Firebase.Analytics
{
    public class Parameter
    {
        public readonly string name;
        public readonly string value;

        /// <summary>
        /// Strings only; Firebase's Parameter also takes long and double values.
        /// </summary>
        public Parameter(string parameterName, string parameterValue)
        {
            name = parameterName;
            value = parameterValue;
        }
    }

    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name, params Parameter[] parameters)
        {
            Console.WriteLine("[Firebase] " + name + " " + string.Join(", ", parameters.Select(p => p.name + "=" + p.value)));
        }
    }
}
