/*
 * Keeps a process-wide key-to-object store in one static dictionary that every caller shares. Null
 * or empty keys are turned away: a read gives null, and a write or removal gives false.
 */
using System.Collections.Generic;

namespace BraveTra.Engine
{
    public class Cache
    {
        /// <summary>
        /// Entries live for the whole process and stay until they are replaced, removed or cleared.
        /// The dictionary is also the lock object for every method below.
        /// </summary>
        private static Dictionary<string, object> _dic = new Dictionary<string, object>();

        public static object GetCache(string key)
        {

            lock (_dic)
            {
                // A null result can mean a null or empty key, a missing key, or a key stored with
                // a null value, and the caller can't tell these apart.
                if (string.IsNullOrEmpty(key) || !_dic.ContainsKey(key))
                    return null;
                return _dic[key];
            }
        }
        public static bool SetCache(string key, object value)
        {
            if (string.IsNullOrEmpty(key))
                return false;
            // Reads, writes, removal and clearing all take the same lock.
            lock (_dic)
            {
                try
                {
                    // Removing the old entry first lets a set on an existing key replace its value
                    // instead of throwing on Add, so the latest value wins.
                    if (_dic.ContainsKey(key))
                        _dic.Remove(key);
                    _dic.Add(key, value);
                }
                catch
                {
                }
            }
            return true;

        }
        public static void Clear()
        {
            try
            {
                lock (_dic)
                {
                    _dic.Clear();
                }
            }
            catch
            {
            }
        }
        public static bool RemoveCache(string key)
        {

            if (string.IsNullOrEmpty(key))
                return false;

            lock (_dic)
            {
                return _dic.Remove(key);
            }
        }
    }
}
