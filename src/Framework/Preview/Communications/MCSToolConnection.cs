using System.Collections.Generic;
using System.IO;
using System.Threading;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;

namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// Sends the queued tool packets one at a time and reads the reply to each.
    /// </summary>
    internal class MCSToolConnection : MCSConnection
    {
        private readonly List<ToolPacket> _queue = new List<ToolPacket>();

        public override uint Channel
        {
            get { return 54084; }
        }

        /// <summary>Queues a packet; queued packets that the new one replaces are dropped.</summary>
        public void SendPacket(ToolPacket packet)
        {
            lock (_queue)
            {
                _queue.RemoveAll(queued => queued.Compress(packet));
                _queue.Add(packet);
                Monitor.Pulse(_queue);
            }
        }

        internal void Clear()
        {
            lock (_queue)
            {
                _queue.Clear();
            }
        }

        public override void MainLoop()
        {
            ToolPacket packet;
            lock (_queue)
            {
                if (_queue.Count == 0)
                {
                    Monitor.Wait(_queue, 100);
                    return;
                }
                packet = _queue[0];
                _queue.RemoveAt(0);
            }

            // The packet is written whole into memory first, so it leaves as one burst and any
            // flag it clears is cleared before the player can answer.
            MemoryStream buffer = new MemoryStream();
            packet.Write(new ProtocolSoundWriter(buffer, IsLittleEndian));
            Writer.Write(buffer.ToArray());
            Writer.Flush();

            CommPacketHeader header = new CommPacketHeader(Reader);
            if (header.PacketType != packet.PacketType)
            {
                throw new IOException("unexpected reply");
            }
            byte[] body = Reader.ReadBytes(header.Size);
            packet.Read(new ProtocolSoundReader(new MemoryStream(body), IsLittleEndian), header);
            packet.SetRead();
        }
    }
}
