/*
 * An empty interface that declares no members.
 */
namespace Zalvevex.GameCenter
{
    public interface ISocialManager
    {
    }
}
