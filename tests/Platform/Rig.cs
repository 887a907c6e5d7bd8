/*
 * Wires a Contexts, a Zenject DiContainer with storage bound, and a root InjectableFeature, so a
 * test can install only the installers its systems need. Calls must go constructor, then Install,
 * then Start, then Frame. Bindings have to exist before Start resolves the container and injects
 * the systems, and Frame runs Execute followed by Cleanup like one game frame.
 */
using System;
using Entitas;
using UnityEngine;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Tests.Platform
{
    // The part of the game a job needs, joined as GameController does.
    public sealed class Rig : IDisposable
    {
        public readonly Contexts Contexts = new Contexts();
        public readonly DiContainer Container = new DiContainer();
        private readonly InjectableFeature _root = new InjectableFeature("Root system");
        /// <summary>
        /// Each rig owns a Printed, so its console capture and storage path last until Dispose.
        /// </summary>
        private readonly Printed _printed = new Printed();

        public Rig()
        {
            Engine.Reset();
            Container.BindInstance(Contexts);
            StorageInstaller.Install(Container);
        }

        public Rig Install(IInstaller installer)
        {
            Container.Inject(installer);
            installer.InstallBindings();
            return this;
        }

        public Rig Start(params ISystem[] features)
        {
            foreach (ISystem feature in features)
            {
                _root.Add(feature);
            }
            Container.ResolveRoots();
            _root.IncjectSelfAndChildren(Container);
            _root.Initialize();
            return this;
        }

        public void Frame()
        {
            _root.Execute();
            _root.Cleanup();
        }

        public string[] Printed(string prefix)
        {
            return _printed.Lines(prefix);
        }

        public void Dispose()
        {
            _printed.Dispose();
        }
    }
}
