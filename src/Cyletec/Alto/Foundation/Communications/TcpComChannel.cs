/*
 * Wraps a TcpClient that is connected in the constructor, so a channel object exists only once its
 * connection has succeeded. Timeouts and the stream come straight from the client, and Close and
 * Dispose do the same thing.
 */
using System.IO;
using System.Net.Sockets;

namespace Cyletec.Alto.Foundation.Communications
{
    /// <summary>
    /// A channel over one TCP socket; its stream is the socket's NetworkStream.
    /// </summary>
    public class TcpComChannel : IComChannel
    {
        private readonly TcpClient _client;

        /// <summary>Connects to the port of the host.</summary>
        public TcpComChannel(string hostName, int port)
        {
            _client = new TcpClient();
            // Nagle's algorithm is turned off so small writes are sent at once instead of waiting
            // to be combined.
            _client.NoDelay = true;
            try
            {
                _client.Connect(hostName, port);
            }
            catch
            {
                // A failed connect closes the client before rethrowing, so the socket is not left
                // open when construction fails.
                _client.Close();
                throw;
            }
            Port = port;
        }

        public int Port { get; private set; }

        public bool IsOpened
        {
            // Connected reflects the state as of the last socket operation, so it can stay true
            // after the peer has gone until a read or write fails.
            get { return _client.Connected; }
        }

        public int SendTimeout
        {
            get { return _client.SendTimeout; }
            set { _client.SendTimeout = value; }
        }

        public int ReceiveTimeout
        {
            get { return _client.ReceiveTimeout; }
            set { _client.ReceiveTimeout = value; }
        }

        public void Close()
        {
            _client.Close();
        }

        public Stream GetStream()
        {
            // Each call returns the client's NetworkStream; GetStream throws once the client is
            // closed.
            return _client.GetStream();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
