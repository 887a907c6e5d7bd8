/*
 * Points ZALVEVEX_DATA at a new, uniquely named path under the temp folder and sends console
 * output into a buffer. Tests can then read back only the lines that start with a given prefix.
 * Dispose puts the console back and clears the variable.
 */
using System;
using System.IO;
using System.Linq;

namespace Zalvevex.Tests.Platform
{
    // What the stand-ins print for what leaves the device, on a fresh storage folder.
    public sealed class Printed : IDisposable
    {
        private readonly StringWriter _printed = new StringWriter();
        private readonly TextWriter _console = Console.Out;

        public Printed()
        {
            // The path is only set here, not created. The Guid in its name keeps each instance's
            // storage apart.
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", Path.Combine(Path.GetTempPath(), "zalvevex-platform-" + Guid.NewGuid().ToString("N")));
            Console.SetOut(_printed);
        }

        public string[] Lines(string prefix)
        {
            return _printed.ToString().Split(Environment.NewLine).Where(line => line.StartsWith(prefix)).ToArray();
        }

        public void Clear()
        {
            _printed.GetStringBuilder().Clear();
        }

        public void Dispose()
        {
            Console.SetOut(_console);
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", null);
        }
    }
}
