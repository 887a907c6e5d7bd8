// Stand-in for UnityEngine.Debug: prints to the console ("Warning: " / "Error: " prefixes).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// This is always true here, whatever the build.
        /// </summary>
        public static bool isDebugBuild => true;

        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);

        public static void LogException(Exception exception) => Console.WriteLine("Error: " + exception);
    }
}
