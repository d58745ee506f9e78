using System;
using System.IO;

namespace BraraTia.SoundFoundation.Codecs
{
    /// <summary>
    /// Interleaved sample bytes with their format.
    /// </summary>
    public class WaveStream : IDisposable
    {
        /// <summary>
        /// Wraps a stream of samples.
        /// </summary>
        public WaveStream(WaveFormat format, Stream stream)
        {
            if (format == null) { throw new ArgumentNullException("format"); }
            if (stream == null) { throw new ArgumentNullException("stream"); }
            Format = format;
            Stream = stream;
        }

        /// <summary>
        /// Gets the sample format.
        /// </summary>
        public WaveFormat Format { get; private set; }

        /// <summary>
        /// Gets the sample bytes.
        /// </summary>
        public Stream Stream { get; private set; }

        public void Dispose()
        {
            Stream.Dispose();
        }
    }
}
