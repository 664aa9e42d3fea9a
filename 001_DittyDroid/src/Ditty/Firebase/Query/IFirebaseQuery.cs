/*
 * Contract for a query that can be read once as a collection of typed objects, observed as a
 * stream of typed events, or turned into a URL string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ditty.Firebase.Streaming;

namespace Ditty.Firebase.Query
{
    public interface IFirebaseQuery
    {
        Task<IReadOnlyCollection<FirebaseObject<T>>> OnceAsync<T>();
        IObservable<FirebaseEvent<T>> AsObservable<T>();
        string BuildUrl();
    }
}
