using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// What the components of a platform's projects are made of.
    /// </summary>
    public class SoundComponentTraits
    {
        /// <summary>
        /// Creates the traits with the factory of the sound sets' components.
        /// </summary>
        public SoundComponentTraits(SoundSetComponentFactory soundSetComponentFactory)
        {
            this.SoundSetComponentFactory = soundSetComponentFactory;
        }

        /// <summary>Gets the factory that makes the components read from sound sets.</summary>
        public SoundSetComponentFactory SoundSetComponentFactory { get; private set; }
    }
}
