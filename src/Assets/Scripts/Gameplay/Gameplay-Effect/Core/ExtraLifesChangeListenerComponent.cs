/*
 * Core component carrying an object that NotifyExtraLifesChangeListenersSystem calls with the new
 * extra-life count.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect.ExtraLifes
{
    [Core]
    public class ExtraLifesChangeListenerComponent : IComponent
    {
        public IExtraLifesChangeListener instance;
    }

    public interface IExtraLifesChangeListener
    {
        void OnExtraLifesChanged(int newCount);
    }
}
