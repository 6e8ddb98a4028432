/*
 * Key-value store of workflow metadata strings keyed by MetadataKey, in which every member holds
 * one shared lock while it touches the dictionary; it also records the local time it was created.
 */
using System;
using System.Collections.Generic;

namespace Elravo.Functions.WF.Metadata
{
    internal class WorkflowMetadata : IMetadata
    {

        public DateTime DateTime { get; private set; } = DateTime.Now;
        private Dictionary<MetadataKey, string> _metadata = new Dictionary<MetadataKey, string>();
        private object _lockObj = new object();
              
        #region IMetadata

        public List<MetadataKey> GetKeys()
        {
            lock (_lockObj)
            {
                // Returns a copy of the keys, so callers can iterate it while other threads change
                // the store.
                return new List<MetadataKey>(_metadata.Keys);
            }
        }

		public void Add(MetadataKey key, string value)
		{
            lock (_lockObj)
            {
			    // Add works as an upsert through Update, so adding an existing key overwrites its
			    // value instead of throwing; the nested lock is allowed because C# locks are
			    // re-entrant on the same thread.
			    Update(key, value);
            }
		}
        
        public void Update(MetadataKey key, string value)
        {
            lock (_lockObj)
            {
                if (_metadata.ContainsKey(key))
                {
                    _metadata[key] = value;
                    return;
                }
                _metadata.Add(key, value);
            }
        }

        public bool ContainsKey(MetadataKey key)
        {
            lock (_lockObj)
            {
                return _metadata.ContainsKey(key);
            }
        }

        public string GetValue(MetadataKey key)
        {
            lock (_lockObj)
            {
                if (_metadata.ContainsKey(key))
                {
                    return _metadata[key];
                }
                // A missing key yields an empty string, not null, so it can't be told apart from a
                // stored empty value without ContainsKey.
                return string.Empty;
            }
        }

        public bool Remove(MetadataKey key)
        {
            lock (_lockObj)
            {
                if (_metadata.ContainsKey(key))
                {
                    return _metadata.Remove(key);
                }
                return false;
            }
        }

        #endregion IMetadata
    }
}
