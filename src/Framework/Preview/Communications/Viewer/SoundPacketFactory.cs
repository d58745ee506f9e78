namespace BraraTia.SoundMaker.Framework.Preview.Communications.Viewer
{
    /// <summary>
    /// Makes viewer packets from their headers. The application registers its factory in Instance.
    /// </summary>
    public abstract class SoundPacketFactory
    {
        /// <summary>The registered factory.</summary>
        public static SoundPacketFactory Instance { get; set; }

        internal ViewerPacket CreatePacket(CommPacketHeader header)
        {
            return InternalCreatePacket(header);
        }

        /// <summary>Makes the packet for the header; null for an unknown type.</summary>
        protected abstract ViewerPacket InternalCreatePacket(CommPacketHeader header);
    }
}
