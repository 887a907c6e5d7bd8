// Stand-in for the Unbiased Time plugin: with no device clock to check, the time is the system clock.
using System;

public class UnbiasedTime
{
    public static UnbiasedTime Instance { get; } = new UnbiasedTime();

    public DateTime Now()
    {
        return DateTime.Now;
    }
}

namespace UnbiasedTimePlugin
{
    // GameOverWindowBehaviour imports this namespace; the clock itself is global.
    internal static class PluginNamespace
    {
    }
}
