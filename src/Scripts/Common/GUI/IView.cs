/*
 * An empty view interface that declares no members.
 */
namespace Zalvevex.Common.GUI
{
    public interface IView
    {
    }
}
