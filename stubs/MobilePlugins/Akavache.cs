// Stand-in for Akavache (an asynchronous key-value cache), which no registry serves. Only
// BlobCache.LocalMachine and GetAndFetchLatest, which the dashboard's view models call; the cache is kept
// in memory for the life of the process, and the observable is built with System.Reactive.
using System;
using System.Collections.Concurrent;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Akavache
{
    public interface IBlobCache { }

    public static class BlobCache
    {
        public static IBlobCache LocalMachine { get; } = new InMemoryBlobCache();
    }

    internal class InMemoryBlobCache : IBlobCache
    {
        internal readonly ConcurrentDictionary<string, Tuple<object, DateTimeOffset>> Entries = new ConcurrentDictionary<string, Tuple<object, DateTimeOffset>>();
    }

    public static class BlobCacheExtensions
    {
        /// <summary>
        /// Gives the cached value for the key, if there is one; then, when nothing is cached or the
        /// predicate says so for the time the value was stored, fetches a new value, stores it and gives it too.
        /// </summary>
        public static IObservable<T> GetAndFetchLatest<T>(this IBlobCache blobCache, string key, Func<Task<T>> fetchFunc, Func<DateTimeOffset, bool> fetchPredicate)
        {
            var entries = ((InMemoryBlobCache)blobCache).Entries;
            return Observable.Create<T>(async observer =>
            {
                var cached = entries.TryGetValue(key, out var entry);
                if (cached)
                    observer.OnNext((T)entry.Item1);
                if (!cached || fetchPredicate(entry.Item2))
                {
                    var fetched = await fetchFunc();
                    entries[key] = Tuple.Create((object)fetched, DateTimeOffset.Now);
                    observer.OnNext(fetched);
                }
                observer.OnCompleted();
            });
        }
    }
}
