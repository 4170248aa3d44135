/*
 * Keeps a process-wide key/value store in one static dictionary, with every read, write and
 * removal done under a lock on that dictionary so threads can share it.
 */
using System.Collections.Generic;

namespace BraveTra.Engine
{
    public class AppCache
    {
        private static Dictionary<string, object> _dic = new Dictionary<string, object>();
        /// <summary>
        /// Returns null both for a null or empty key and for a key that is not stored, so a stored
        /// null value cannot be told apart from a miss.
        /// </summary>
        public static object GetCache(string key)
        {
            if (string.IsNullOrEmpty(key))
                return null;
            lock (_dic)
            {
                if (_dic.ContainsKey(key))
                    return _dic[key];
                return null;
            }
        }
        /// <summary>
        /// Replaces any existing value for the key. The result is true for every non-empty key and
        /// false only for a null or empty key.
        /// </summary>
        public static bool SetCache(string key, object value)
        {
            if (string.IsNullOrEmpty(key))
                return false;
            lock (_dic)
            {
                try
                {
                    if (_dic.ContainsKey(key))
                    {
                        _dic.Remove(key);
                    }
                    _dic.Add(key, value);
                }
                catch { }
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
            catch { }
        }

        /// <summary>
        /// Returns false for an empty key or for a key that was not present.
        /// </summary>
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
