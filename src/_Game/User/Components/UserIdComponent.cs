/*
 * Meta-context component holding the user id string, marked unique so that only one entity carries
 * it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.User
{
    [Meta, Unique]
    public class UserIdComponent : IComponent
    {
        public string value;
    }
}
