/*
 * Core component holding an entity's level as a SecureInt, which is read by casting it to int.
 */
using Entitas;
using Zalvevex.Common;

namespace Zalvevex.Combat
{
    [CoreAttribute]
    public class LevelComponent : IComponent
    {
        public SecureInt value;
    }
}
