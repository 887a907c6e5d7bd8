/*
 * A view that displays an integer level.
 */
namespace Zalvevex.Combat
{
    public interface ILevelView
    {
        void SetLevel(int level);
    }
}
