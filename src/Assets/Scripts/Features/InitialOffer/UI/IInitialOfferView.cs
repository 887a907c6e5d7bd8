/*
 * View that shows a given offer entity or hides it.
 */
namespace Zalvevex.InitialOffer
{
    public interface IInitialOfferView
    {
        void Show(MetaEntity offer);
        void Hide();
    }
}
