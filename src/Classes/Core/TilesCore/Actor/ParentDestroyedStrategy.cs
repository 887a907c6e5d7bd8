namespace Zalvevex.Actor
{
    // Held by ParentComponent; no code reads a value yet.
    public enum ParentDestroyedStrategy
    {
    }
}
