using System.Collections.Generic;

namespace Zalvevex.Common.GUI
{
    // The windows the player went through, most recent last.
    public class WindowsHistoryService
    {
        private readonly List<Window> _history = new List<Window>();

        public void AddWindow(Window window)
        {
            _history.Add(window);
        }
    }
}
