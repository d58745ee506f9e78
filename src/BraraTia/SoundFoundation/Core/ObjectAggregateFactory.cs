using System.Collections.Generic;

namespace BraraTia.SoundFoundation.Core
{
    /// <summary>
    /// Creates objects through the factory kept for each key.
    /// </summary>
    public class ObjectAggregateFactory<TKey, TValue> : IObjectFactory<TKey, TValue>
    {
        private readonly Dictionary<TKey, IObjectFactory<TKey, TValue>> factories = new Dictionary<TKey, IObjectFactory<TKey, TValue>>();

        /// <summary>Gets the factories by key.</summary>
        public IDictionary<TKey, IObjectFactory<TKey, TValue>> Factories
        {
            get { return factories; }
        }

        /// <summary>
        /// Creates the object of <paramref name="key"/>, or returns the default without a factory.
        /// </summary>
        public TValue Create(TKey key)
        {
            IObjectFactory<TKey, TValue> factory;
            return factories.TryGetValue(key, out factory) ? factory.Create(key) : default(TValue);
        }
    }
}
