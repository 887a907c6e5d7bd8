/*
 * Meta-context component storing a DateTime value on an entity.
 */
using System;
using Entitas;

namespace Zalvevex.Quests
{
    [Meta]
    public class ClaimedTimeComponent : IComponent
    {
        public DateTime value;
    }
}
