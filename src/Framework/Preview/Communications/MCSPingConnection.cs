using System.IO;
using System.Threading;

namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// Sends a ping every second and waits for it to come back, so a lost player is noticed.
    /// </summary>
    internal class MCSPingConnection : MCSConnection
    {
        private const int interval = 1000;

        public override uint Channel
        {
            get { return 54099; }
        }

        public override void MainLoop()
        {
            new CommPacketHeader(0, 0).Write(Writer);
            Writer.Flush();
            if (new CommPacketHeader(Reader).PacketType != 0)
            {
                throw new IOException("unexpected ping reply");
            }
            Thread.Sleep(interval);
        }
    }
}
