public partial class CoreEntity {

    /// <summary>
    /// One shared, field-less instance backs every entity when no pooled component is available.
    /// </summary>
    static readonly Zalvevex.GameCamera.CameraTargetComponent cameraTargetComponent = new Zalvevex.GameCamera.CameraTargetComponent();

    public bool isCameraTarget {
        get { return HasComponent(CoreComponentsLookup.CameraTarget); }
        set {
            // The early comparison makes repeated assignments of the same value no-ops; for
            // example, setting true twice adds the component only once.
            if (value != isCameraTarget) {
                var index = CoreComponentsLookup.CameraTarget;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : cameraTargetComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
