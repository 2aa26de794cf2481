/*
 * A process-wide cache over System.Runtime.Caching.MemoryCache. GetCacheItem returns the cached
 * value of a key, or runs the factory, stores a non-empty result with the expiry given, and returns it.
 */
using System;
using System.Runtime.Caching;

namespace VelnoRo
{
    public class MemoryCacheHelper
    {
        private static readonly object locker = new object();

        public static T GetCacheItem<T>(string key, Func<T> cachePopulate, TimeSpan? slidingExpiration = null, DateTime? absoluteExpire = null)
        {
            lock (locker)
            {
                object cached = MemoryCache.Default.Get(key);
                if (cached is T)
                    return (T)cached;
                T value = cachePopulate();
                if (value == null || (value is string && (value as string).Length == 0))
                    return value;
                CacheItemPolicy policy = new CacheItemPolicy();
                if (slidingExpiration.HasValue)
                    policy.SlidingExpiration = slidingExpiration.Value;
                else if (absoluteExpire.HasValue)
                    policy.AbsoluteExpiration = absoluteExpire.Value;
                MemoryCache.Default.Set(key, value, policy);
                return value;
            }
        }

        public static void Clear(string key)
        {
            MemoryCache.Default.Remove(key);
        }
    }
}
