/*
 * Notified when the distance changes, with no value passed.
 */
namespace Zalvevex.Round
{
    public interface IDistanceListener
    {
        void DistanceChanged();
    }
}
