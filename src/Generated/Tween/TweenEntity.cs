public sealed partial class TweenEntity : Entitas.Entity, IDestroyEntity {
}
