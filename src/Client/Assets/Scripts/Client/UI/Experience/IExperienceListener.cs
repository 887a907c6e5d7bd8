/*
 * Receives the experience total before and after each change.
 */
namespace Zalvevex.Experience
{
    public interface IExperienceListener
    {
        void OnExperienceChanged(int oldValue, int newValue);
    }
}
