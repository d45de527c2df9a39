// Stand-in for the Entitas ECS library (matchers and trigger events); not the real library.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Entitas
{
    public interface IMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    public interface ICompoundMatcher<TEntity> : IMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] allOfIndices { get; }
        int[] anyOfIndices { get; }
        int[] noneOfIndices { get; }
    }

    public interface INoneOfMatcher<TEntity> : ICompoundMatcher<TEntity> where TEntity : class, IEntity { }

    public interface IAnyOfMatcher<TEntity> : INoneOfMatcher<TEntity> where TEntity : class, IEntity
    {
        INoneOfMatcher<TEntity> NoneOf(params int[] indices);
        INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers);
    }

    public interface IAllOfMatcher<TEntity> : IAnyOfMatcher<TEntity> where TEntity : class, IEntity
    {
        IAnyOfMatcher<TEntity> AnyOf(params int[] indices);
        IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers);
    }

    public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] _allOfIndices;
        int[] _anyOfIndices;
        int[] _noneOfIndices;
        int[] _indices;

        public string[] componentNames { get; set; }

        public int[] allOfIndices => _allOfIndices;
        public int[] anyOfIndices => _anyOfIndices;
        public int[] noneOfIndices => _noneOfIndices;

        public int[] indices
        {
            get
            {
                if (_indices == null)
                    _indices = (_allOfIndices ?? new int[0]).Concat(_anyOfIndices ?? new int[0]).Concat(_noneOfIndices ?? new int[0])
                        .Distinct().OrderBy(i => i).ToArray();
                return _indices;
            }
        }

        Matcher() { }

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices)
        {
            return new Matcher<TEntity> { _allOfIndices = Distinct(indices) };
        }

        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers)
        {
            var matcher = new Matcher<TEntity> { _allOfIndices = Merge(matchers) };
            matcher.TakeComponentNames(matchers);
            return matcher;
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params int[] indices)
        {
            return new Matcher<TEntity> { _anyOfIndices = Distinct(indices) };
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers)
        {
            var matcher = new Matcher<TEntity> { _anyOfIndices = Merge(matchers) };
            matcher.TakeComponentNames(matchers);
            return matcher;
        }

        IAnyOfMatcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params int[] indices)
        {
            _anyOfIndices = Distinct(indices);
            _indices = null;
            return this;
        }

        IAnyOfMatcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params IMatcher<TEntity>[] matchers)
        {
            TakeComponentNames(matchers);
            return ((IAllOfMatcher<TEntity>)this).AnyOf(Merge(matchers));
        }

        public INoneOfMatcher<TEntity> NoneOf(params int[] indices)
        {
            _noneOfIndices = Distinct(indices);
            _indices = null;
            return this;
        }

        public INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers)
        {
            TakeComponentNames(matchers);
            return NoneOf(Merge(matchers));
        }

        public bool Matches(TEntity entity)
        {
            return (_allOfIndices == null || entity.HasComponents(_allOfIndices))
                && (_anyOfIndices == null || entity.HasAnyComponent(_anyOfIndices))
                && (_noneOfIndices == null || !entity.HasAnyComponent(_noneOfIndices));
        }

        static int[] Distinct(int[] indices) => indices.Distinct().OrderBy(i => i).ToArray();

        /// <summary>
        /// This merges every index of every given matcher. Entitas instead throws a
        /// MatcherException for any matcher that does not hold exactly one index.
        /// </summary>
        static int[] Merge(IMatcher<TEntity>[] matchers) => Distinct(matchers.SelectMany(m => m.indices).ToArray());

        void TakeComponentNames(IMatcher<TEntity>[] matchers)
        {
            // Names already set here are kept. Entitas overwrites them with the first names it
            // finds among the given matchers.
            if (componentNames != null) return;
            foreach (var m in matchers)
                if (m is Matcher<TEntity> matcher && matcher.componentNames != null)
                {
                    componentNames = matcher.componentNames;
                    return;
                }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Matcher<TEntity> other)) return false;
            return Same(_allOfIndices, other._allOfIndices) && Same(_anyOfIndices, other._anyOfIndices) && Same(_noneOfIndices, other._noneOfIndices);
        }

        static bool Same(int[] a, int[] b) => a == null ? b == null : b != null && a.SequenceEqual(b);

        public override int GetHashCode()
        {
            int hash = 17;
            foreach (var part in new[] { _allOfIndices, _anyOfIndices, _noneOfIndices })
            {
                hash = hash * 31 + (part == null ? 0 : part.Length + 1);
                if (part != null) foreach (var i in part) hash = hash * 31 + i;
            }
            return hash;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            Append(sb, "AllOf", _allOfIndices);
            Append(sb, "AnyOf", _anyOfIndices);
            Append(sb, "NoneOf", _noneOfIndices);
            return sb.ToString();
        }

        void Append(StringBuilder sb, string prefix, int[] part)
        {
            if (part == null) return;
            if (sb.Length > 0) sb.Append('.');
            sb.Append(prefix).Append('(');
            for (int i = 0; i < part.Length; i++)
            {
                if (i > 0) sb.Append(", ");
                var index = part[i];
                sb.Append(componentNames != null && index < componentNames.Length ? componentNames[index] : index.ToString());
            }
            sb.Append(')');
        }
    }

    public struct TriggerOnEvent<TEntity> where TEntity : class, IEntity
    {
        public readonly IMatcher<TEntity> matcher;
        public readonly GroupEvent groupEvent;

        public TriggerOnEvent(IMatcher<TEntity> matcher, GroupEvent groupEvent)
        {
            this.matcher = matcher;
            this.groupEvent = groupEvent;
        }
    }

    public static class TriggerOnEventMatcherExtension
    {
        public static TriggerOnEvent<TEntity> Added<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity
            => new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added);

        public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity
            => new TriggerOnEvent<TEntity>(matcher, GroupEvent.Removed);

        public static TriggerOnEvent<TEntity> AddedOrRemoved<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity
            => new TriggerOnEvent<TEntity>(matcher, GroupEvent.AddedOrRemoved);
    }
}
