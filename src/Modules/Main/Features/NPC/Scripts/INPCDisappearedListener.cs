/*
 * Declares a callback that receives the core entity of an NPC reported as disappeared.
 */
namespace Zalvevex.NPC
{
    public interface INPCDisappearedListener
    {
        void OnNPCDisappeared(CoreEntity entity);
    }
}
