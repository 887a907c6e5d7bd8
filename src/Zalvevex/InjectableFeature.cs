/*
 * Walks an Entitas Systems tree through reflection on its private per-phase child lists and calls
 * the Zenject container's Inject on every node, so systems built with new still receive their
 * [Inject] members; systems added after the walk are not injected.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Entitas;
using Zenject;

namespace Zalvevex
{
    // A Feature whose systems get their [Inject] members from the container, nested features included.
    public class InjectableFeature : Feature
    {
        /// <summary>
        /// Looked up by name in Entitas' Systems base class, one list per phase.
        /// </summary>
        private static readonly FieldInfo[] ChildLists =
        {
            typeof(Systems).GetField("_initializeSystems", BindingFlags.Instance | BindingFlags.NonPublic),
            typeof(Systems).GetField("_executeSystems", BindingFlags.Instance | BindingFlags.NonPublic),
            typeof(Systems).GetField("_cleanupSystems", BindingFlags.Instance | BindingFlags.NonPublic),
            typeof(Systems).GetField("_tearDownSystems", BindingFlags.Instance | BindingFlags.NonPublic)
        };

        public InjectableFeature()
        {
        }

        public InjectableFeature(string name) : base(name)
        {
        }

        public void IncjectSelfAndChildren(DiContainer container)
        {
            InjectTree(this, container);
        }

        // A plain Feature child (DestroySystem, TimerSystem) keeps its own children in the same protected lists.
        private static void InjectTree(Systems systems, DiContainer container)
        {
            container.Inject(systems);
            // A system implementing several phases sits in several lists; the set stops it from
            // being injected twice within one node.
            var seen = new HashSet<ISystem>();
            foreach (FieldInfo list in ChildLists)
            {
                foreach (ISystem child in (IEnumerable)list.GetValue(systems))
                {
                    if (!seen.Add(child))
                    {
                        continue;
                    }
                    // Nested Systems recurse, injecting themselves and then their own children.
                    if (child is Systems nested)
                    {
                        InjectTree(nested, container);
                    }
                    else
                    {
                        container.Inject(child);
                    }
                }
            }
        }
    }
}
