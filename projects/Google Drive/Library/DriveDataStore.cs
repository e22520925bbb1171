/*
 * In-memory IDataStore for the Google API's OAuth key/value storage. Values sit in nested
 * dictionaries, first keyed by the value type's full name and then by key, and live only as long
 * as the instance. The async methods never await, so each completes synchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Google.Apis.Util.Store;

namespace PriraTor.Connectors.Google.Drive.Library
{
    /// <summary>
    /// Data Store used by Google API for OAuth authentication
    /// </summary>
    public class DriveDataStore : IDataStore
    {
        #region Private Variables

        /// <summary>
        /// Data Store key/value table
        /// </summary>
        readonly Dictionary<string, object> _stores;

        #endregion

        /// <summary>
        /// Creates data store
        /// </summary>
        public DriveDataStore()
        {
            _stores = new Dictionary<string, object>();
        }

        /// <summary>
        /// Creates the inner dictionary on first use. Callers always pass typeof(T).FullName as
        /// name, so the cast back to Dictionary&lt;string, T&gt; matches what was stored.
        /// </summary>
        Dictionary<string, T> GetStore<T>(string name)
        {
            if (!_stores.ContainsKey(name))
            {
                _stores.Add(name, new Dictionary<string, T>());
            }
            return _stores[name] as Dictionary<string, T>;
        }

        /// <inheritdoc />
        public async Task ClearAsync()
        {
            // Drops the stores of every type, not just one.
            _stores.Clear();
        }

        /// <inheritdoc />
        public async Task DeleteAsync<T>(string key)
        {
            var typed = GetStore<T>(typeof(T).FullName);

            if (typed.ContainsKey(key))
            {
                typed.Remove(key);
            }
        }

        /// <inheritdoc />
        public async Task<T> GetAsync<T>(string key)
        {
            var typed = GetStore<T>(typeof(T).FullName);
            T value = default;
            // A missing key leaves value as default(T), for example null for a reference type or 0
            // for an int.
            typed.TryGetValue(key, out value);
            return value;
        }

        /// <inheritdoc />
        public async Task StoreAsync<T>(string key, T value)
        {
            var typed = GetStore<T>(typeof(T).FullName);
            // The indexer overwrites an existing entry instead of throwing on a duplicate key.
            typed[key] = value;
        }
    }
}
