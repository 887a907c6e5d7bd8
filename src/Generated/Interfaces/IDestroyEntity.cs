/// <summary>
/// Exposes the destroy marker as a boolean flag that can be read or set.
/// </summary>
public interface IDestroyEntity {

    bool flagDestroy { get; set; }
}
