/*
 * Keeps gift split lines in a dictionary keyed by int and tolerates bad keys instead of throwing.
 * Add skips an existing key and Remove skips a missing one. The getter returns null for an unknown
 * key, and the setter creates or replaces an entry.
 */
using System.Collections.Generic;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Types
{
    /// <summary>
    /// Manages a collection of Donation Gift Lines.
    /// </summary>
    [Obfuscation(Exclude = true)]
    internal class GiftSplits : IEnumerable<GiftSplit>
    {
        private Dictionary<int, GiftSplit> _splits;

        public GiftSplits()
        {
            _splits = new Dictionary<int, GiftSplit>();
        }

        public void Add(int key)
        {
            if (!Contains(key))
            {
                _splits.Add(key, new GiftSplit());
            }
        }

        public void Remove(int key)
        {
            if (Contains(key))
            {
                _splits.Remove(key);
            }
        }

        public bool Contains(int key)
        {
            return _splits.ContainsKey(key);
        }

        public GiftSplit this[int key]
        {
            // For a new key, the setter first stores a blank GiftSplit through Add and then
            // overwrites it. For example, this[3] = s on an empty set leaves Count 1 holding s;
            // assigning null stores null.
            set
            {
                if (!Contains(key))
                {
                    Add(key);
                }
                _splits[key] = value;
            }

            get
            {
                if (Contains(key))
                {
                    return _splits[key];
                }

                return null;
            }
        }

        public int Count
        {
            get { return _splits.Count; }
        }

        /// <summary>
        /// Yields the stored splits in the dictionary's value order, which is not sorted by key.
        /// </summary>
        public IEnumerator<GiftSplit> GetEnumerator()
        {
            return _splits.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _splits.Values.GetEnumerator();
        }
    }
}
