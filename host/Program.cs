using System;

namespace Zalvevex.Host
{
    // The game's start: does the engine's part and runs the frame loop (completed by issue 12).
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.WriteLine("Zalvevex host: the start is completed by a later issue.");
            return 0;
        }
    }
}
