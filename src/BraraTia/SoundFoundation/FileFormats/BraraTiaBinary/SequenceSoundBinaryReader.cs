using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BraraTia.SoundFoundation.Core.IO;
using BraraTia.ToolDevelopmentKit.Collections;

namespace BraraTia.SoundFoundation.FileFormats.BraraTiaBinary
{
    /// <summary>
    /// Reads the labels of a binary sequence (.bfseq): "FSEQ", then at 0x14 the label count
    /// and from 0x18 the labels, each a u32 offset, a u32 name length and the ASCII name.
    /// </summary>
    public class SequenceSoundBinaryReader
    {
        private readonly LabelList _labels = new LabelList();

        /// <summary>The labels of the last sequence parsed.</summary>
        public IKeyedList<string, LabelInfo> LabelInfos
        {
            get { return _labels; }
        }

        /// <summary>
        /// Reads the labels of a sequence, replacing those of the last one.
        /// </summary>
        public void Parse(BigEndianBinaryReader reader)
        {
            _labels.Clear();
            if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "FSEQ")
            {
                throw new InvalidDataException("not a binary sequence.");
            }

            reader.BaseStream.Position = 0x14;
            uint count = reader.ReadUInt32();
            for (uint i = 0; i < count; i++)
            {
                uint offset = reader.ReadUInt32();
                int length = reader.ReadInt32();
                _labels.Add(new LabelInfo(Encoding.ASCII.GetString(reader.ReadBytes(length)), offset));
            }
        }

        private class LabelList : List<LabelInfo>, IKeyedList<string, LabelInfo>
        {
            public bool ContainsKey(string key)
            {
                return this.Any(label => label.Name == key);
            }

            public LabelInfo GetValue(string key)
            {
                return this.First(label => label.Name == key);
            }
        }
    }
}
