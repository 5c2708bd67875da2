namespace NORLETEC.Framework.Extensions {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Provides a collection of convenience method enhancements to the core .net IEnumerable collection class.
    /// </summary>
    public static class IEnumerableExtensions {


        /// <summary>
        /// Executes a function against each element in the generic collection.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action) {
            // Runs immediately. An empty source never invokes action, so a null action goes
            // unnoticed there, while a null source throws at once.
            foreach (var item in source) {
                action.Invoke(item);
            }
        }

        /// <summary>
        /// Provides the ability to map and convert a matching generic collection.
        /// </summary>
        /// <example>
        /// \code{.cs}.
        /// var myTypedCollection = someCollection.Map(x => new someType() {
        ///    p1 = x.someProperty,
        ///    p2 = x.someOtherProperty
        /// });
        /// \endcode
        /// </example>
        /// <typeparam name="TInput"></typeparam>
        /// <typeparam name="TOutput"></typeparam>
        /// <param name="source"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        public static IEnumerable<TOutput> Map<TInput, TOutput>(this IEnumerable<TInput> source, Func<TInput, TOutput> map) {
            // Deferred: map runs only as the result is enumerated, and again on every enumeration.
            // A null source fails then, not at the call.
            foreach (var item in source) {
                yield return map.Invoke(item);
            }
        }

    }

}
