// A stand-in for the few ServiceStack.Interfaces types the project uses (IReturn<T>, IDbConnectionFactory,
// ICacheClient with an in-memory MemoryCacheClient) and the array IsEmpty() extension, written for this project.
using System;
using System.Collections.Concurrent;
using System.Data;

namespace ServiceStack
{
    /// <summary>Marks a request DTO.</summary>
    public interface IReturn { }

    /// <summary>Marks a request DTO whose reply is <typeparamref name="T"/>.</summary>
    public interface IReturn<T> : IReturn { }

    public static class ArrayIsEmptyExtensions
    {
        /// <summary>True for a null or zero-length array.</summary>
        public static bool IsEmpty<T>(this T[] collection) => collection == null || collection.Length == 0;
    }
}

namespace ServiceStack.Data
{
    /// <summary>Creates (and opens) connections to one database.</summary>
    public interface IDbConnectionFactory
    {
        IDbConnection OpenDbConnection();

        IDbConnection CreateDbConnection();
    }
}

namespace ServiceStack.Caching
{
    /// <summary>Key/value cache with expiry.</summary>
    public interface ICacheClient : IDisposable
    {
        T Get<T>(string key);

        bool Set<T>(string key, T value, TimeSpan expiresIn);
    }

    /// <summary>Process-local cache: a value is returned until its expiry passes, then the default of T.</summary>
    public class MemoryCacheClient : ICacheClient
    {
        private readonly ConcurrentDictionary<string, Tuple<object, DateTime?>> _entries =
            new ConcurrentDictionary<string, Tuple<object, DateTime?>>();

        public T Get<T>(string key)
        {
            if (!_entries.TryGetValue(key, out var entry)) return default(T);
            if (entry.Item2.HasValue && entry.Item2.Value <= DateTime.UtcNow)
            {
                _entries.TryRemove(key, out _);
                return default(T);
            }

            return entry.Item1 is T value ? value : default(T);
        }

        public bool Set<T>(string key, T value, TimeSpan expiresIn) => Store(key, value, DateTime.UtcNow + expiresIn);

        public void Dispose() => _entries.Clear();

        private bool Store(string key, object value, DateTime? expiresAtUtc)
        {
            _entries[key] = Tuple.Create(value, expiresAtUtc);
            return true;
        }
    }
}
