namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A sound set document of the Nitro platform.
    /// </summary>
    public class SoundSetNtrDocument : SoundSetDocument
    {
        /// <summary>
        /// Creates an empty document of the type.
        /// </summary>
        public SoundSetNtrDocument(string typeName)
            : base(typeName)
        {
        }
    }
}
