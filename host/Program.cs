using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace Zalvevex.Host
{
    // `dotnet run --project host`: starts the game and runs the frame loop at 60 frames a second. Lines on standard
    // input stand for the touch screen: `tap` touches the tap area, `play` presses the button that starts a run,
    // `quit` (or the end of input) ends. When the game asks to restart (after a cloud-save sync), it starts again.
    public static class Program
    {
        public static int Main(string[] args)
        {
            var lines = new BlockingCollection<string>();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    lines.Add(line.Trim());
                }
                lines.CompleteAdding();
            }) { IsBackground = true };

            Game game = Game.Start();
            reader.Start();
            var clock = Stopwatch.StartNew();
            long frames = 0;
            while (true)
            {
                if (lines.IsCompleted)
                {
                    break;
                }
                if (lines.TryTake(out string command))
                {
                    if (command == "quit")
                    {
                        break;
                    }
                    Touch(game, command);
                }
                game.Frames(1);
                frames++;
                if (game.RestartRequested)
                {
                    Console.WriteLine("[Game] restart");
                    game = Game.Start();
                }
                int ahead = (int)(frames * 1000 * Game.FrameTime - clock.ElapsedMilliseconds);
                if (ahead > 0)
                {
                    Thread.Sleep(ahead);
                }
            }
            Console.WriteLine("[Game] quit");
            return 0;
        }

        private static void Touch(Game game, string command)
        {
            switch (command)
            {
                case "tap":
                    if (!game.Tap())
                    {
                        Console.WriteLine("[Touch] tap: no tap area on screen");
                    }
                    break;
                case "play":
                    if (!game.Play())
                    {
                        Console.WriteLine("[Touch] play: no play button on screen");
                    }
                    break;
                case "":
                    break;
                default:
                    Console.WriteLine("[Touch] unknown input '" + command + "' (tap, play, quit)");
                    break;
            }
        }
    }
}
