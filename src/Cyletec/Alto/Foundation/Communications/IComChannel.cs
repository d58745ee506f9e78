/*
 * Describes a disposable communication channel on a numbered port that has send and receive
 * timeouts, a stream and a close.
 */
using System;
using System.IO;

namespace Cyletec.Alto.Foundation.Communications
{
    public interface IComChannel : IDisposable
    {
        int Port { get; }

        bool IsOpened { get; }

        int SendTimeout { get; set; }

        int ReceiveTimeout { get; set; }

        void Close();

        Stream GetStream();
    }
}
