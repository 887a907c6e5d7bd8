// Working replacement for Zenject's DiContainer and its binding syntax, written from the game's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Zenject
{
    internal class Binding
    {
        public Type Contract;
        public Type Concrete;
        public Type InjectedInto;
        public object Id;
        public object Instance;
        public bool HasInstance;
        public bool Single;
        public bool FromHierarchy;
        public bool NonLazy;
    }

    public class Binder<TContract>
    {
        private readonly Binding binding;

        internal Binder(Binding binding)
        {
            this.binding = binding;
        }

        public Binder<TContract> To<TConcrete>() where TConcrete : TContract
        {
            binding.Concrete = typeof(TConcrete);
            return this;
        }

        public Binder<TContract> FromComponentInHierarchy()
        {
            binding.FromHierarchy = true;
            return this;
        }

        public Binder<TContract> AsSingle()
        {
            binding.Single = true;
            return this;
        }

        public Binder<TContract> AsTransient()
        {
            binding.Single = false;
            return this;
        }

        public Binder<TContract> NonLazy()
        {
            binding.NonLazy = true;
            return this;
        }

        public Binder<TContract> WithId(object id)
        {
            binding.Id = id;
            return this;
        }

        public Binder<TContract> WhenInjectedInto<T>()
        {
            binding.InjectedInto = typeof(T);
            return this;
        }
    }

    public class DiContainer
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private readonly List<Binding> bindings = new List<Binding>();
        private readonly Dictionary<Type, object> singles = new Dictionary<Type, object>();
        private readonly List<object> queue = new List<object>();
        private readonly HashSet<object> queued = new HashSet<object>(ReferenceEqualityComparer.Instance);
        private readonly HashSet<Type> constructing = new HashSet<Type>();
        private bool rootsResolved;

        public DiContainer()
        {
            BindInstance(this);
        }

        public Binder<T> Bind<T>()
        {
            return Add<T>(new Binding { Contract = typeof(T), Concrete = typeof(T) });
        }

        /// <summary>
        /// Zenject queues a bound instance for injection, but here it is stored as given, and its
        /// [Inject] members are filled only if QueueForInject also received it.
        /// </summary>
        public Binder<T> BindInstance<T>(T instance)
        {
            return Add<T>(new Binding { Contract = typeof(T), Concrete = typeof(T), Instance = instance, HasInstance = true });
        }

        private Binder<T> Add<T>(Binding binding)
        {
            bindings.Add(binding);
            return new Binder<T>(binding);
        }

        public void QueueForInject(object instance)
        {
            if (rootsResolved)
            {
                Inject(instance);
            }
            else if (queued.Add(instance))
            {
                queue.Add(instance);
            }
        }

        // Called by the host once every installer has run: creates the NonLazy bindings, then injects the queued objects.
        public void ResolveRoots()
        {
            foreach (Binding binding in bindings.Where(b => b.NonLazy).ToList())
            {
                GetInstance(binding);
            }
            rootsResolved = true;
            for (int i = 0; i < queue.Count; i++)
            {
                if (queued.Remove(queue[i]))
                {
                    Inject(queue[i]);
                }
            }
            queue.Clear();
        }

        public T Resolve<T>()
        {
            return (T)Resolve(typeof(T), null, null, "Resolve");
        }

        /// <summary>
        /// Only [Inject] fields and methods are filled here, base class first and fields before
        /// methods, and method parameters take no Id, while Zenject also injects [Inject]
        /// properties and reads an Id on a parameter.
        /// </summary>
        public void Inject(object instance)
        {
            if (instance == null)
            {
                throw new ZenjectException("Inject was given a null object");
            }
            Type type = instance.GetType();
            List<Type> chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                chain.Insert(0, t);
            }
            foreach (Type t in chain)
            {
                foreach (FieldInfo field in t.GetFields(Members))
                {
                    InjectAttribute inject = field.GetCustomAttribute<InjectAttribute>();
                    if (inject != null)
                    {
                        field.SetValue(instance, Resolve(field.FieldType, inject.Id, type, "field " + field.Name));
                    }
                }
            }
            foreach (Type t in chain)
            {
                foreach (MethodInfo method in t.GetMethods(Members).Where(m => m.IsDefined(typeof(InjectAttribute))))
                {
                    object[] args = method.GetParameters()
                        .Select(p => Resolve(p.ParameterType, null, type, "method " + method.Name + "(" + p.Name + ")"))
                        .ToArray();
                    method.Invoke(instance, BindingFlags.DoNotWrapExceptions, null, args, null);
                }
            }
        }

        internal object Instantiate(Type type, bool single = false)
        {
            if (type.IsAbstract)
            {
                throw new ZenjectException("Cannot instantiate abstract type " + type.FullName);
            }
            if (!constructing.Add(type))
            {
                throw new ZenjectException("Circular constructor dependency on " + type.FullName);
            }
            object instance;
            try
            {
                ConstructorInfo[] all = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                ConstructorInfo[] open = all.Where(c => c.IsPublic).ToArray();
                // The constructor is picked without looking at [Inject], which this stub's
                // attribute cannot mark, while Zenject lets [Inject] choose among several
                // constructors.
                ConstructorInfo ctor = open.Length == 1 ? open[0] : all.OrderBy(c => c.GetParameters().Length).First();
                object[] args = ctor.GetParameters()
                    .Select(p => Resolve(p.ParameterType, null, type, "constructor parameter " + p.Name))
                    .ToArray();
                instance = ctor.Invoke(BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            finally
            {
                constructing.Remove(type);
            }
            if (single)
            {
                singles[type] = instance;
            }
            Inject(instance);
            return instance;
        }

        private object Resolve(Type type, object id, Type into, string member)
        {
            List<Binding> found = Find(type, id, into);
            if (found.Count > 1)
            {
                List<Binding> conditional = found.Where(b => b.InjectedInto != null).ToList();
                if (conditional.Count != 1)
                {
                    throw new ZenjectException(Describe("Found multiple matches for", type, id, into, member));
                }
                found = conditional;
            }
            if (found.Count == 1)
            {
                return GetInstance(found[0]);
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                List<Binding> items = Find(type.GetGenericArguments()[0], id, into);
                if (items.Count > 0)
                {
                    IList list = (IList)Activator.CreateInstance(type);
                    foreach (Binding binding in items)
                    {
                        list.Add(GetInstance(binding));
                    }
                    return list;
                }
            }
            throw new ZenjectException(Describe("Unable to resolve", type, id, into, member));
        }

        private static string Describe(string what, Type type, object id, Type into, string member)
        {
            return what + " '" + type.FullName + "'" + (id != null ? " with Id '" + id + "'" : "")
                + " for " + member + (into != null ? " of '" + into.FullName + "'" : "");
        }

        private List<Binding> Find(Type type, object id, Type into)
        {
            return bindings.Where(b => b.Contract == type && Equals(b.Id, id)
                && (b.InjectedInto == null || (into != null && b.InjectedInto.IsAssignableFrom(into)))).ToList();
        }

        private object GetInstance(Binding binding)
        {
            object instance;
            if (binding.HasInstance)
            {
                instance = binding.Instance;
            }
            else if (binding.Single && singles.TryGetValue(binding.Concrete, out instance))
            {
            }
            else if (binding.FromHierarchy)
            {
                instance = Engine.AllObjects(true).FirstOrDefault(binding.Concrete.IsInstanceOfType);
                if (instance == null)
                {
                    throw new ZenjectException("No component of type '" + binding.Concrete.FullName + "' in the scene hierarchy");
                }
                if (binding.Single)
                {
                    singles[binding.Concrete] = instance;
                }
            }
            else
            {
                return Instantiate(binding.Concrete, binding.Single);
            }
            if (instance != null && queued.Remove(instance))
            {
                Inject(instance);
            }
            return instance;
        }
    }
}
