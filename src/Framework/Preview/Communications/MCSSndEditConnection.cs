namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// A channel of the realtime-edit group (sync, func or ctrl). It waits for packets from the
    /// player and skips their bodies; a closed channel ends the group with an error.
    /// </summary>
    internal class MCSSndEditConnection : MCSConnection
    {
        private readonly uint _channel;

        public MCSSndEditConnection(uint channel)
        {
            _channel = channel;
        }

        public override uint Channel
        {
            get { return _channel; }
        }

        public override void MainLoop()
        {
            CommPacketHeader header = new CommPacketHeader(Reader);
            Reader.ReadBytes(header.Size);
        }
    }
}
