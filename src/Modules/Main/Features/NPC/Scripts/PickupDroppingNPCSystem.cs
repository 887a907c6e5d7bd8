using Entitas;

namespace Zalvevex.NPC
{
    public class PickupDroppingNPCSystem : InjectableFeature
    {
        public PickupDroppingNPCSystem(Contexts contexts)
        {
            Add(new SpawnPickupDroppingNPCSystem(contexts));

            Add(new ApproachPickupDroppingNPCSystem(contexts));
            //move NPC if the path is free
            Add(new MovePickupDroppingNPCSystem(contexts));
            //notify NPC moving
            Add(new NotifyNPCMovingListenersSystem(contexts));

            //drop pick up on moving
            Add(new NPCDropPickupSystem(contexts));
            //notify NPC disappearance
            Add(new NotifyNPCDisappearedListenersSystem(contexts));
        }
    }
}
