using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// What the components of Cafe projects are made of: the Cafe sounds and banks.
    /// </summary>
    public class SoundComponentTraitsCafe : SoundComponentTraits
    {
        /// <summary>
        /// Creates the traits with the Cafe components' factory.
        /// </summary>
        public SoundComponentTraitsCafe()
            : base(new SoundSetComponentFactoryCafe())
        {
        }
    }
}
