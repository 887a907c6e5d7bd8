/*
 * Called with no arguments to show the gacha window.
 */
namespace Zalvevex.Gacha.Ui
{
    public interface IShowGachaWindowListener
    {
        void ShowGachaWindow();
    }
}
