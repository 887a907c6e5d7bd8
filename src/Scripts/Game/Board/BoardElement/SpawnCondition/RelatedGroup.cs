/*
 * Two-value enum choosing between a Condition group and an Object group.
 */
namespace Zalvevex.Board
{
    public enum RelatedGroup
    {
        Condition,
        Object
    }
}
