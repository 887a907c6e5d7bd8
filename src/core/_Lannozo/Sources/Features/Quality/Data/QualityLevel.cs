namespace Zalvevex.Quality
{
    // SetQualitySystem maps a level onto Unity's quality index as level - 1, so the lowest is 1.
    public enum QualityLevel
    {
        FASTEST = 1
    }
}
