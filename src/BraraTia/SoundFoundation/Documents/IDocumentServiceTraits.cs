using System.Collections.Generic;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// The document types a document service knows: factories, readers, writers, converters.
    /// </summary>
    public interface IDocumentServiceTraits
    {
        /// <summary>The factories.</summary>
        ICollection<IDocumentFactory> DocumentFactorys { get; }

        /// <summary>The readers.</summary>
        ICollection<IDocumentReader> DocumentReaders { get; }

        /// <summary>The writers.</summary>
        ICollection<IDocumentWriter> DocumentWriters { get; }

        /// <summary>The converters.</summary>
        ICollection<IDocumentConverter> DocumentConverters { get; }
    }
}
