// Working replacement for Zenject's installer bases (Installer<T>, MonoInstaller, ScriptableObjectInstaller); Container is injected.
using UnityEngine;

namespace Zenject
{
    public interface IInstaller
    {
        void InstallBindings();
    }

    public abstract class Installer<TDerived> : IInstaller where TDerived : Installer<TDerived>
    {
        [Inject] private DiContainer container;

        protected DiContainer Container
        {
            get { return container; }
        }

        public abstract void InstallBindings();

        public static void Install(DiContainer container)
        {
            ((TDerived)container.Instantiate(typeof(TDerived))).InstallBindings();
        }
    }

    public class MonoInstaller : MonoBehaviour, IInstaller
    {
        [Inject] private DiContainer container;

        protected DiContainer Container
        {
            get { return container; }
        }

        public virtual void InstallBindings()
        {
        }
    }

    public class ScriptableObjectInstaller : ScriptableObject, IInstaller
    {
        [Inject] private DiContainer container;

        protected DiContainer Container
        {
            get { return container; }
        }

        public virtual void InstallBindings()
        {
        }
    }

    // Stand-in for Zenject's ProjectContext: it holds the one container that the host installs the game into.
    public class ProjectContext
    {
        /// <summary>
        /// This is a plain object made once here, while Zenject's ProjectContext is a MonoBehaviour
        /// created from a resource prefab on first Instance access, and its Container cannot be set
        /// from outside.
        /// </summary>
        public static readonly ProjectContext Instance = new ProjectContext();

        public DiContainer Container { get; set; }
    }
}
