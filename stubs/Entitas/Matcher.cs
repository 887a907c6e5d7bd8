// Working replacement for Entitas' Matcher<TEntity>, its interfaces and the Added/Removed triggers, written from the game's calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public interface IMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    public interface IAnyOfMatcher<TEntity> : IMatcher<TEntity> where TEntity : class, IEntity
    {
        IMatcher<TEntity> NoneOf(params int[] indices);
        IMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers);
    }

    public interface IAllOfMatcher<TEntity> : IAnyOfMatcher<TEntity> where TEntity : class, IEntity
    {
        IAnyOfMatcher<TEntity> AnyOf(params int[] indices);
        IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers);
    }

    public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] _allOf = new int[0];
        int[] _anyOf = new int[0];
        int[] _noneOf = new int[0];

        public string[] componentNames { get; set; }

        /// <summary>
        /// Rebuilt on each read, and ordered as allOf, then anyOf, then noneOf, with only the first
        /// copy of a duplicate kept; Entitas caches this array and sorts it as a whole.
        /// </summary>
        public int[] indices { get { return _allOf.Concat(_anyOf).Concat(_noneOf).Distinct().ToArray(); } }

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices)
        {
            return new Matcher<TEntity> { _allOf = Normalize(indices) };
        }

        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers)
        {
            return new Matcher<TEntity> { _allOf = IndicesOf(matchers), componentNames = NamesOf(matchers) };
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params int[] indices)
        {
            return new Matcher<TEntity> { _anyOf = Normalize(indices) };
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers)
        {
            return new Matcher<TEntity> { _anyOf = IndicesOf(matchers), componentNames = NamesOf(matchers) };
        }

        IAnyOfMatcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params int[] indices)
        {
            _anyOf = Normalize(indices);
            return this;
        }

        IAnyOfMatcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params IMatcher<TEntity>[] matchers)
        {
            _anyOf = IndicesOf(matchers);
            componentNames = componentNames ?? NamesOf(matchers);
            return this;
        }

        IMatcher<TEntity> IAnyOfMatcher<TEntity>.NoneOf(params int[] indices)
        {
            _noneOf = Normalize(indices);
            return this;
        }

        IMatcher<TEntity> IAnyOfMatcher<TEntity>.NoneOf(params IMatcher<TEntity>[] matchers)
        {
            _noneOf = IndicesOf(matchers);
            componentNames = componentNames ?? NamesOf(matchers);
            return this;
        }

        public bool Matches(TEntity entity)
        {
            foreach (var index in _allOf)
            {
                if (!entity.HasComponent(index)) return false;
            }
            foreach (var index in _noneOf)
            {
                if (entity.HasComponent(index)) return false;
            }
            if (_anyOf.Length == 0) return true;
            foreach (var index in _anyOf)
            {
                if (entity.HasComponent(index)) return true;
            }
            return false;
        }

        static int[] Normalize(IEnumerable<int> indices)
        {
            return indices.Distinct().OrderBy(i => i).ToArray();
        }

        static int[] IndicesOf(IMatcher<TEntity>[] matchers)
        {
            // Takes every index of every matcher, so AllOf(AllOf(1, 2), AllOf(3)) gives 1, 2, 3;
            // Entitas throws unless each matcher passed in has exactly one index.
            return Normalize(matchers.SelectMany(m => m.indices));
        }

        static string[] NamesOf(IMatcher<TEntity>[] matchers)
        {
            return matchers.OfType<Matcher<TEntity>>().Select(m => m.componentNames).FirstOrDefault(n => n != null);
        }

        public override bool Equals(object obj)
        {
            var other = obj as Matcher<TEntity>;
            return other != null && _allOf.SequenceEqual(other._allOf) && _anyOf.SequenceEqual(other._anyOf) && _noneOf.SequenceEqual(other._noneOf);
        }

        public override int GetHashCode()
        {
            var hash = new HashCode();
            foreach (var i in _allOf) hash.Add(i);
            hash.Add(-1);
            foreach (var i in _anyOf) hash.Add(i);
            hash.Add(-2);
            foreach (var i in _noneOf) hash.Add(i);
            return hash.ToHashCode();
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (_allOf.Length > 0) parts.Add("AllOf(" + Names(_allOf) + ")");
            if (_anyOf.Length > 0) parts.Add("AnyOf(" + Names(_anyOf) + ")");
            if (_noneOf.Length > 0) parts.Add("NoneOf(" + Names(_noneOf) + ")");
            return string.Join(".", parts);
        }

        string Names(int[] indices)
        {
            return string.Join(", ", indices.Select(i => componentNames != null && i < componentNames.Length ? componentNames[i] : i.ToString()));
        }
    }

    public enum GroupEvent
    {
        Added,
        Removed,
        AddedOrRemoved
    }

    // The game also passes a trigger where a matcher is expected (MetaMatcher.AllOf(MetaMatcher.X.Added())), so it acts as its matcher too.
    public struct TriggerOnEvent<TEntity> : IMatcher<TEntity> where TEntity : class, IEntity
    {
        public readonly IMatcher<TEntity> matcher;
        public readonly GroupEvent groupEvent;

        public TriggerOnEvent(IMatcher<TEntity> matcher, GroupEvent groupEvent)
        {
            this.matcher = matcher;
            this.groupEvent = groupEvent;
        }

        public int[] indices { get { return matcher.indices; } }

        public bool Matches(TEntity entity)
        {
            return matcher.Matches(entity);
        }
    }

    public static class TriggerOnEventMatcherExtension
    {
        public static TriggerOnEvent<TEntity> Added<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity
        {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added);
        }

        public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity
        {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Removed);
        }

        public static TriggerOnEvent<TEntity> AddedOrRemoved<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity
        {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.AddedOrRemoved);
        }
    }
}
