using System;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Identifies a set of sequence variables: global, a player's local ones or a player's track.
    /// </summary>
    public struct SeqVariableContainerIDCafe : IEquatable<SeqVariableContainerIDCafe>
    {
        /// <summary>
        /// Creates an ID.
        /// </summary>
        public SeqVariableContainerIDCafe(SeqVariableType type, uint previewPlayerIndex, uint trackNo) : this()
        {
            Type = type;
            PreviewPlayerIndex = previewPlayerIndex;
            TrackNo = trackNo;
        }

        /// <summary>
        /// Gets the kind of variables.
        /// </summary>
        public SeqVariableType Type { get; private set; }

        /// <summary>
        /// Gets the preview player index (local and track variables).
        /// </summary>
        public uint PreviewPlayerIndex { get; private set; }

        /// <summary>
        /// Gets the track number (track variables).
        /// </summary>
        public uint TrackNo { get; private set; }

        public bool Equals(SeqVariableContainerIDCafe other)
        {
            return Type == other.Type && PreviewPlayerIndex == other.PreviewPlayerIndex && TrackNo == other.TrackNo;
        }

        public override bool Equals(object obj)
        {
            return obj is SeqVariableContainerIDCafe && Equals((SeqVariableContainerIDCafe)obj);
        }

        public override int GetHashCode()
        {
            return ((int)Type << 24) ^ ((int)PreviewPlayerIndex << 8) ^ (int)TrackNo;
        }
    }
}
