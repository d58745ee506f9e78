namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// The state of a group of connections to the sound player.
    /// </summary>
    public enum ConnectionState
    {
        Disconnected,
        Connecting,
        Connected,
        Receiving,
    }
}
