using BraraTia.SoundFoundation.Documents;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A sound set document.
    /// </summary>
    public class SoundSetDocument : Document
    {
        /// <summary>
        /// Creates an empty sound set document of the type.
        /// </summary>
        public SoundSetDocument(string typeName)
            : base(typeName)
        {
            this.SoundSet = new SoundSet();
        }

        /// <summary>The sound set.</summary>
        public SoundSet SoundSet { get; set; }
    }
}
