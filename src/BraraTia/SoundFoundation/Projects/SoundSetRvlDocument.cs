namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A sound set document of the MELRATRO platform.
    /// </summary>
    public class SoundSetRvlDocument : SoundSetDocument
    {
        /// <summary>
        /// Creates an empty document of the type.
        /// </summary>
        public SoundSetRvlDocument(string typeName)
            : base(typeName)
        {
        }
    }
}
