/*
 * Handles at most one incoming viewer packet per MainLoop call on a fixed channel. It polls the
 * stream, reads a header, lets ViewerPacket pick the packet class from that header, reads the body
 * and writes a reply when the packet asks for one.
 */
using System.Net.Sockets;
using BraraTia.SoundMaker.Framework.Preview;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Viewer;

namespace BraraTia.Cafe.Preview.MCS.Viewer
{
    public class MCSViewerConnection : MCSConnection
    {
        private const int interval = 100;

        public MCSViewerConnection()
        {
        }

        public override uint Channel
        {
            get { return 54085; }
        }

        public override void MainLoop()
        {
            // The cast needs Reader to wrap a NetworkStream. With no data waiting, the call sleeps
            // 100 ms and returns instead of blocking on a read.
            if (!((NetworkStream)Reader.BaseStream).DataAvailable)
            {
                System.Threading.Thread.Sleep(interval);
                return;
            }

            CommPacketHeader header = new CommPacketHeader(Reader);
            ViewerPacket packet = ViewerPacket.Create(header);

            packet.Read(Reader, header);

            if (packet.Reply)
            {
                packet.Write(Writer);
                Writer.Flush();
            }
        }
    }
}
