namespace BraraTia.SoundMaker.Preview.Service
{
    /// <summary>
    /// Where a monitored item is in realtime edit.
    /// </summary>
    public enum SndEditState
    {
        /// <summary>Waiting to be converted and sent.</summary>
        Updating,

        /// <summary>Being converted.</summary>
        Converting,

        /// <summary>Converted and sent.</summary>
        Succeeded,

        /// <summary>Its conversion or sending failed.</summary>
        Failed,
    }
}
