using System;

namespace Zalvevex.Sound
{
    // Bound by SoundsMonoInstaller; nothing in the game reads it yet.
    [Serializable]
    public class UISound
    {
    }
}
