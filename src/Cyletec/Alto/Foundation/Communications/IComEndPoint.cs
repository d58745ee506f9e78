/*
 * Describes an endpoint that connects with a SynchronizationContext, reports its byte order,
 * disconnects, and opens channels for a port object.
 */
using System;
using System.Threading;

namespace Cyletec.Alto.Foundation.Communications
{
    public interface IComEndPoint
    {
        bool IsConnected { get; }

        bool IsLittleEndian { get; }

        void Connect(SynchronizationContext syncContext);

        void Disconnect();

        IComChannel OpenChannel(Object port);
    }
}
