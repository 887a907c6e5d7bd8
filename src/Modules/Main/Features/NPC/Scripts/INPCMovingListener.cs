/*
 * Declares a callback that receives an NPC's core entity and whether it is now moving.
 */
namespace Zalvevex.NPC
{
    public interface INPCMovingListener
    {
        void OnNPCMoving(CoreEntity entity, bool isMoving);
    }
}
