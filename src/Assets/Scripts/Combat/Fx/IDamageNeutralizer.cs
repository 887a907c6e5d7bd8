/*
 * Shows a neutralizer effect and invokes a callback it is given.
 */
using System;

namespace Zalvevex.Combat
{
    public interface IDamageNeutralizer
    {
        void Show(Action callback);
    }
}
