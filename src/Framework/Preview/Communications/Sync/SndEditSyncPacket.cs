namespace BraraTia.SoundMaker.Framework.Preview.Communications.Sync
{
    /// <summary>
    /// The realtime-edit sync request on the sync channel.
    /// </summary>
    public class SndEditSyncPacket
    {
        /// <summary>True while the tool asks the sound player to take part in realtime edit.</summary>
        public static bool QueryConnectToSoundPlayer { get; set; }
    }
}
