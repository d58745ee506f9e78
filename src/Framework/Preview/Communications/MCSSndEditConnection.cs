using System;
using System.IO;

namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// A channel of the realtime-edit group (sync, func or ctrl). It waits for packets from the
    /// player and skips their bodies, and sends the tool's; a closed channel ends the group with
    /// an error.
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

        /// <summary>
        /// Writes a packet whose body <paramref name="writeBody"/> writes; false when writing fails.
        /// </summary>
        internal bool Send(ushort packetType, Action<ProtocolSoundWriter> writeBody)
        {
            MemoryStream body = new MemoryStream();
            writeBody(new ProtocolSoundWriter(body, IsLittleEndian));
            lock (this)
            {
                try
                {
                    new CommPacketHeader(packetType, (ushort)body.Length).Write(Writer);
                    Writer.Write(body.ToArray());
                    Writer.Flush();
                    return true;
                }
                catch (IOException)
                {
                    return false;
                }
                catch (ObjectDisposedException)
                {
                    return false;
                }
            }
        }
    }
}
