using Cyletec.Alto.Foundation.Communications;

namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// One channel to the sound player, served by a worker thread that calls MainLoop again and
    /// again while the connection is up.
    /// </summary>
    public abstract class MCSConnection
    {
        private IComChannel _channel;

        /// <summary>The channel number on the console; on the PC the port comes from MCSManager.</summary>
        public abstract uint Channel { get; }

        /// <summary>Does one round of work; an exception ends the connection with an error.</summary>
        public abstract void MainLoop();

        /// <summary>Reads from the channel in the target's byte order.</summary>
        protected ProtocolSoundReader Reader { get; private set; }

        /// <summary>Writes to the channel in the target's byte order.</summary>
        protected ProtocolSoundWriter Writer { get; private set; }

        internal bool IsLittleEndian { get; private set; }

        internal void Open(IComChannel channel, bool isLittleEndian)
        {
            _channel = channel;
            IsLittleEndian = isLittleEndian;
            Reader = new ProtocolSoundReader(channel.GetStream(), isLittleEndian);
            Writer = new ProtocolSoundWriter(channel.GetStream(), isLittleEndian);
        }

        internal void Close()
        {
            if (_channel != null)
            {
                _channel.Close();
            }
        }
    }
}
