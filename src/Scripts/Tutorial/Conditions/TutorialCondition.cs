/*
 * Base asset for a tutorial check that reports whether it currently holds.
 */
using UnityEngine;

namespace Zalvevex.Tutorial
{
    public abstract class TutorialCondition : ScriptableObject
    {
        public abstract bool IsFulfilled();
    }
}
