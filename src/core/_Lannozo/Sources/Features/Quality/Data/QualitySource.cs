/*
 * Enum naming where a quality level came from; SCRIPT is its only member.
 */
namespace Zalvevex.Quality
{
    public enum QualitySource
    {
        SCRIPT
    }
}
