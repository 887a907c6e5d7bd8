/*
 * Groups the user initialization system into one feature named "UserSystem", which runs as a unit.
 */
using Zalvevex.User;

namespace Zalvevex
{
    public class UserSystem : InjectableFeature
    {
        public UserSystem(Contexts contexts) : base("UserSystem")
        {
            Add(new InitUserSystem(contexts));
        }
    }
}
