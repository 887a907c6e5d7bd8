/*
 * Contract with one parameterless callback for in-app store readiness.
 */
namespace Zalvevex.Purchases
{
    public interface IInAppItemListener
    {
        void RefreshOnInAppStoreReady();
    }
}
