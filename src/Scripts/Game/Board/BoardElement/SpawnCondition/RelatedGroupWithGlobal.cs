/*
 * Like RelatedGroup with Global added; Global is the default, zero.
 */
namespace Zalvevex.Board
{
    public enum RelatedGroupWithGlobal
    {
        Global,
        Condition,
        Object
    }
}
