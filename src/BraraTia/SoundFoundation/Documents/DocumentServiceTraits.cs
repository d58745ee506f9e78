/*
 * Holds the four lists of document handlers a document service works with: factories, readers,
 * writers and converters. Each property returns its live list, so handlers are registered by
 * adding to it directly.
 */
using System.Collections.Generic;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// The document types a document service knows.
    /// </summary>
    public class DocumentServiceTraits : IDocumentServiceTraits
    {
        /// <summary>
        /// Created once and readonly, so every caller of a property shares the same list for the
        /// life of this object, and additions made through one property are seen by all later
        /// readers of it.
        /// </summary>
        private readonly List<IDocumentFactory> _factories = new List<IDocumentFactory>();
        private readonly List<IDocumentReader> _readers = new List<IDocumentReader>();
        private readonly List<IDocumentWriter> _writers = new List<IDocumentWriter>();
        private readonly List<IDocumentConverter> _converters = new List<IDocumentConverter>();

        /// <summary>The factories.</summary>
        public ICollection<IDocumentFactory> DocumentFactorys
        {
            get { return _factories; }
        }

        /// <summary>The readers.</summary>
        public ICollection<IDocumentReader> DocumentReaders
        {
            get { return _readers; }
        }

        /// <summary>The writers.</summary>
        public ICollection<IDocumentWriter> DocumentWriters
        {
            get { return _writers; }
        }

        /// <summary>The converters.</summary>
        public ICollection<IDocumentConverter> DocumentConverters
        {
            get { return _converters; }
        }
    }
}
