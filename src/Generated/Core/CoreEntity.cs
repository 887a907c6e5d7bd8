public sealed partial class CoreEntity : Entitas.Entity, IActorEntity, IChildrenEntity, ICyclesTimerEntity, IDamageTypeEntity, IDestroyEntity, IParentEntity, IPositionEntity, IPrefabEntity, IRotationEntity, ITileCoordsEntity, ITimerEntity, ITrapEntity, ITrapIdEntity {
}
