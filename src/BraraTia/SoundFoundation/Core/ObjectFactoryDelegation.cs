using System;

namespace BraraTia.SoundFoundation.Core
{
    /// <summary>
    /// Creates objects through a delegate.
    /// </summary>
    public class ObjectFactoryDelegation<TKey, TValue> : IObjectFactory<TKey, TValue>
    {
        private readonly Func<TKey, TValue> create;

        /// <summary>
        /// Creates the factory that calls <paramref name="create"/>.
        /// </summary>
        public ObjectFactoryDelegation(Func<TKey, TValue> create)
        {
            this.create = create;
        }

        /// <summary>
        /// Creates the object of <paramref name="key"/>.
        /// </summary>
        public TValue Create(TKey key)
        {
            return create(key);
        }
    }
}
