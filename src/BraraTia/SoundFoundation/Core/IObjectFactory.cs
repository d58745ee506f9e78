namespace BraraTia.SoundFoundation.Core
{
    /// <summary>
    /// Creates objects by key.
    /// </summary>
    public interface IObjectFactory<TKey, TValue>
    {
        /// <summary>
        /// Creates the object of <paramref name="key"/>.
        /// </summary>
        TValue Create(TKey key);
    }
}
