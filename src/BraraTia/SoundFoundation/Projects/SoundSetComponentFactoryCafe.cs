namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// Creates the Cafe types of the components that have one.
    /// </summary>
    public class SoundSetComponentFactoryCafe : SoundSetComponentFactory
    {
        /// <summary>
        /// Creates the component of the type name, its Cafe type where there is one.
        /// </summary>
        public override Component Create(string typeName)
        {
            switch (typeName)
            {
                case "StreamSound":
                case "StreamSoundTrack":
                case "WaveSound":
                case "SequenceSound":
                case "SoundSetBank":
                    return base.Create(typeName + "Cafe");
                default:
                    return base.Create(typeName);
            }
        }
    }
}
