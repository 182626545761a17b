/*
 * Set operations over sequences that keep the order of the first sequence and the first occurrence
 * of each match. They rest on two pairwise loops: Accumulate keeps an element only when a
 * predicate holds against every element kept so far, and AccumulateIntersect and AccumulateOther
 * test each element against the second sequence. The Stable* methods turn a key selector,
 * Comparison or IComparer into that predicate through PredicateFrom. Every result is built eagerly
 * into a List, with one predicate call per pair of elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Configurator.Devices.Wireless
{
    public static class StableOperationsExtensions
    {
        public static IEnumerable<T> AccumulateIntersect<T>(this IEnumerable<T> @this, IEnumerable<T> other, Func<T, T, bool> predicate)
        {
            var result = new List<T>();
            foreach (var elem in @this)
            {
                if (other.Any(n => predicate(n, elem)))
                    if (result.Exists(n => predicate(n, elem)) == false)
                        result.Add(elem);
            }
            return result;
        }

        public static IEnumerable<TResult> StableIntersect<TKey, TResult>(this IEnumerable<TResult> @this, IEnumerable<TResult> other, Func<TResult, TKey> selector) where TKey : IEquatable<TKey>
        {
            return @this.AccumulateIntersect(other, PredicateFrom(selector, true));
        }

        public static IEnumerable<T> AccumulateConcatenated<T>(this IEnumerable<T> @this, IEnumerable<T> other, Func<T, T, bool> predicate)
        {
            return @this.Concat(other).Accumulate(predicate);
        }

        public static IEnumerable<TResult> StableUnion<TKey, TResult>(this IEnumerable<TResult> @this, IEnumerable<TResult> other, Func<TResult, TKey> selector) where TKey : IEquatable<TKey>
        {
            return @this.AccumulateConcatenated(other, PredicateFrom(selector, false));
        }

        /// <summary>
        /// A nonzero comparer result counts as different, so an element is kept only when it
        /// compares nonzero against every element of other.
        /// </summary>
        public static IEnumerable<T> AccumulateOther<T>(this IEnumerable<T> @this, IEnumerable<T> other, IComparer<T> comparer)
        {
            return @this.AccumulateOther(other, PredicateFrom(comparer, false));
        }

        public static IEnumerable<T> AccumulateOther<T>(this IEnumerable<T> @this, IEnumerable<T> other, Func<T, T, bool> predicate)
        {
            var result = new List<T>();
            foreach (var elem in @this)
            {
                if (other.All(otherElem => predicate(otherElem, elem)))
                    result.Add(elem);
            }
            return result;
        }

        /// <summary>
        /// Difference by key: keys [1,2,1,3] except keys [2] give keys [1,1,3].
        /// </summary>
        public static IEnumerable<TResult> StableExcept<TKey, TResult>(this IEnumerable<TResult> @this, IEnumerable<TResult> other, Func<TResult, TKey> selector) where TKey : IEquatable<TKey>
        {
            return @this.AccumulateOther(other, PredicateFrom(selector, false));
        }

        public static IEnumerable<T> Accumulate<T>(this IEnumerable<T> @this, IComparer<T> comparer)
        {
            return @this.Accumulate(PredicateFrom(comparer, false));
        }

        /// <summary>
        /// An element is kept when the predicate holds between it and every element already kept,
        /// so the first element is always kept. With an inequality predicate this removes later
        /// duplicates: keys [1,2,1,3] give [1,2,3].
        /// </summary>
        public static IEnumerable<T> Accumulate<T>(this IEnumerable<T> @this, Func<T, T, bool> predicate)
        {
            var result = new List<T>();
            foreach (var elem in @this)
                if (result.All(ds => predicate(elem, ds)))
                    result.Add(elem);
            return result;
        }

        public static IEnumerable<TResult> StableDistinct<TKey, TResult>(this IEnumerable<TResult> @this, Func<TResult, TKey> selector) where TKey : IEquatable<TKey>
        {
            return @this.Accumulate(PredicateFrom(selector, false));
        }

        public static IEnumerable<T> StableDistinct<T>(this IEnumerable<T> @this, Comparison<T> comparison)
        {
            return @this.Accumulate(PredicateFrom(comparison, false));
        }

        public static IEnumerable<T> StableDistinct<T>(this IEnumerable<T> @this, IComparer<T> comparer)
        {
            return @this.Accumulate(PredicateFrom(comparer, false));
        }

        /// <summary>
        /// forEquality true gives a same-key test and false a different-key test. The selector runs
        /// on both elements on every call, and a null key returned for the first argument throws
        /// NullReferenceException.
        /// </summary>
        internal static Func<TResult, TResult, bool> PredicateFrom<TKey, TResult>(Func<TResult, TKey> selector, bool forEquality) where TKey : IEquatable<TKey>
        {
            return forEquality ?
                (Func<TResult, TResult, bool>)((a, b) => selector(a).Equals(selector(b))) :
                (Func<TResult, TResult, bool>)((a, b) => !selector(a).Equals(selector(b)));
        }

        internal static Func<T, T, bool> PredicateFrom<T>(Comparison<T> comparison, bool forEquality)
        {
            return forEquality ?
                (Func<T, T, bool>)((a, b) => comparison(a, b) == 0) :
                (Func<T, T, bool>)((a, b) => comparison(a, b) != 0);
        }

        /// <summary>
        /// Zero from the comparer counts as equal; the sign of a nonzero result is ignored.
        /// </summary>
        internal static Func<T, T, bool> PredicateFrom<T>(IComparer<T> comparer, bool forEquality)
        {
            return forEquality ?
                (Func<T, T, bool>)((a, b) => comparer.Compare(a, b) == 0) :
                (Func<T, T, bool>)((a, b) => comparer.Compare(a, b) != 0);
        }
    }

}
