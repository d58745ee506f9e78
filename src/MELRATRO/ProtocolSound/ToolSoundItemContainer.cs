using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;

namespace MELRATRO.ProtocolSound
{
    /// <summary>
    /// The 12-byte head of a list of items: where the items start, how many there are and the
    /// size of one.
    /// </summary>
    public class ToolSoundItemContainer
    {
        public UInt32 offsetForData;
        public UInt32 itemCount;
        public UInt32 itemSize;

        /// <summary>Writes the three fields.</summary>
        public void Write(ProtocolSoundWriter writer)
        {
            writer.Write(offsetForData);
            writer.Write(itemCount);
            writer.Write(itemSize);
        }

        /// <summary>Reads the three fields.</summary>
        public void Read(ProtocolSoundReader reader)
        {
            offsetForData = reader.ReadUInt32();
            itemCount = reader.ReadUInt32();
            itemSize = reader.ReadUInt32();
        }
    }
}
