namespace BraraTia.SoundFoundation.Conversion.BraraTiaBinary
{
    /// <summary>
    /// The four-part version written in a binary file's header.
    /// </summary>
    public class BinaryVersion
    {
        /// <summary>
        /// Creates the version major.minor.micro.release.
        /// </summary>
        public BinaryVersion(byte major, byte minor, byte micro, byte release)
        {
            Major = major;
            Minor = minor;
            Micro = micro;
            Release = release;
        }

        /// <summary>Gets the major version.</summary>
        public byte Major { get; private set; }

        /// <summary>Gets the minor version.</summary>
        public byte Minor { get; private set; }

        /// <summary>Gets the micro version.</summary>
        public byte Micro { get; private set; }

        /// <summary>Gets the release number.</summary>
        public byte Release { get; private set; }

        /// <summary>
        /// Returns the version as the 32-bit number of the header.
        /// </summary>
        public uint ToUInt32()
        {
            return (uint)(Major << 24 | Minor << 16 | Micro << 8 | Release);
        }
    }
}
