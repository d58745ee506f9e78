using System;
using System.Threading;

namespace Cyletec.Alto.Foundation.Communications
{
    /// <summary>
    /// An end point reached over TCP: each channel is a socket to one port of the host.
    /// </summary>
    public class TcpComEndPoint : IComEndPoint
    {
        private readonly string _hostName;
        private readonly bool _isLittleEndian;

        /// <summary>Creates an end point for the host, with the byte order of the target.</summary>
        public TcpComEndPoint(string hostName, bool isLittleEndian)
        {
            _hostName = hostName;
            _isLittleEndian = isLittleEndian;
        }

        public bool IsConnected { get; private set; }

        public bool IsLittleEndian
        {
            get { return _isLittleEndian; }
        }

        /// <summary>Marks the end point usable; TCP channels need no synchronization context.</summary>
        public void Connect(SynchronizationContext syncContext)
        {
            IsConnected = true;
        }

        /// <summary>Stops opening channels; each opened channel is closed by its user.</summary>
        public void Disconnect()
        {
            IsConnected = false;
        }

        /// <summary>Connects a socket to the port (an int) of the host.</summary>
        public IComChannel OpenChannel(Object port)
        {
            if (!IsConnected)
            {
                throw new InvalidOperationException("not connected");
            }

            return new TcpComChannel(_hostName, Convert.ToInt32(port));
        }
    }
}
