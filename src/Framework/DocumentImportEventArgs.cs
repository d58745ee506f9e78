using System;
using BraraTia.SoundFoundation.Documents;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// Tells which documents are about to be imported, and lets the import be cancelled.
    /// </summary>
    public class DocumentImportEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for <paramref name="documents"/>.
        /// </summary>
        public DocumentImportEventArgs(Document[] documents)
        {
            Documents = documents;
        }

        /// <summary>Gets the documents to import.</summary>
        public Document[] Documents { get; private set; }

        /// <summary>Gets or sets whether the import is cancelled.</summary>
        public bool Cancel { get; set; }
    }
}
