/*
 * Holder of the DialogWindow, which assigns itself here when injected.
 */
namespace Zalvevex.Tutorial
{
    public class TutorialDialogWindowService
    {
        public DialogWindow DialogWindow { get; set; }
    }
}
