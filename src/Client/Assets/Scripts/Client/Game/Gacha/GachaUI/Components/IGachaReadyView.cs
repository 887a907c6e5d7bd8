/*
 * Updates a view from a bool that says whether the gacha is ready.
 */
namespace Zalvevex.Gacha
{
    public interface IGachaReadyView
    {
        void UpdateView(bool isGachaReady);
    }
}
