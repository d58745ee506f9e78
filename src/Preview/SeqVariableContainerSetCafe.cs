namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// A set of variables as edited by the user and as last read from the player.
    /// </summary>
    public class SeqVariableContainerSetCafe
    {
        /// <summary>
        /// Creates the edit and current sets for an ID.
        /// </summary>
        public SeqVariableContainerSetCafe(SeqVariableContainerIDCafe id)
        {
            Edit = new SeqVariableContainerCafe(id);
            Current = new SeqVariableContainerCafe(id);
        }

        /// <summary>
        /// Gets the values to write.
        /// </summary>
        public SeqVariableContainerCafe Edit { get; private set; }

        /// <summary>
        /// Gets the values read back.
        /// </summary>
        public SeqVariableContainerCafe Current { get; private set; }
    }

    /// <summary>
    /// The global variables.
    /// </summary>
    public class GlobalVariableContainerSetCafe : SeqVariableContainerSetCafe
    {
        /// <summary>
        /// Creates the global sets.
        /// </summary>
        public GlobalVariableContainerSetCafe()
            : base(new SeqVariableContainerIDCafe(SeqVariableType.Global, 0, 0))
        {
        }
    }

    /// <summary>
    /// The track variables of a preview player, one set per track.
    /// </summary>
    public class TrackVariableContainerSetsCafe
    {
        /// <summary>
        /// Creates the sets of every track of a player.
        /// </summary>
        public TrackVariableContainerSetsCafe(uint previewPlayerIndex)
        {
            Items = new SeqVariableContainerSetCafe[PreviewPlayerManagerCafe.TrackCount];
            for (uint trackNo = 0; trackNo < Items.Length; trackNo++)
            {
                Items[trackNo] = new SeqVariableContainerSetCafe(
                    new SeqVariableContainerIDCafe(SeqVariableType.Track, previewPlayerIndex, trackNo));
            }
        }

        /// <summary>
        /// Gets the sets, by track number.
        /// </summary>
        public SeqVariableContainerSetCafe[] Items { get; private set; }
    }
}
