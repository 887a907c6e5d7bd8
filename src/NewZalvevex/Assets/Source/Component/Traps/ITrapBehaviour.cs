/*
 * Contract for a trap's enable, disable and alert actions.
 */
namespace Zalvevex.Traps
{
    public interface ITrapBehaviour
    {
        void Enable();
        void Disable();
        void Alert();
    }
}
