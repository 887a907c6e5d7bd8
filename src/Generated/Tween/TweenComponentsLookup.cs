/// <summary>
/// Gives the indices of the Tween context's two components; componentNames and componentTypes are
/// ordered by these indices, and TotalComponents equals their length.
/// </summary>
public static class TweenComponentsLookup {

    public const int Destroy = 0;
    public const int TweenTarget = 1;

    public const int TotalComponents = 2;

    public static readonly string[] componentNames = {
        "Destroy",
        "TweenTarget"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(Zalvevex.DestroyComponent),
        typeof(Zalvevex.Tweens.TweenTargetComponent)
    };
}
