namespace BraraTia.SoundFoundation.FileFormats.BraraTiaBinary
{
    /// <summary>
    /// A label of a binary sequence: its name and its offset from the data start.
    /// </summary>
    public class LabelInfo
    {
        /// <summary>
        /// Creates a label.
        /// </summary>
        public LabelInfo(string name, uint offset)
        {
            this.Name = name;
            this.Offset = offset;
        }

        /// <summary>The name.</summary>
        public string Name { get; private set; }

        /// <summary>The offset from the data start.</summary>
        public uint Offset { get; private set; }
    }
}
