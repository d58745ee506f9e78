using System.Collections.Generic;

namespace BraraTia.ToolDevelopmentKit.Collections
{
    /// <summary>
    /// A list whose items are also found by key.
    /// </summary>
    public interface IKeyedList<TKey, TValue> : IEnumerable<TValue>
    {
        /// <summary>
        /// Whether an item has the key.
        /// </summary>
        bool ContainsKey(TKey key);

        /// <summary>
        /// The item with the key.
        /// </summary>
        TValue GetValue(TKey key);
    }
}
