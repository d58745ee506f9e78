using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BraraTia.SoundFoundation.Documents;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// An open bank: its document, reloaded from its file when the file changes.
    /// </summary>
    public class BankService
    {
        private readonly DocumentService _documentService;
        private DateTime _lastWriteTime;

        internal BankService(DocumentService documentService, string filePath)
        {
            _documentService = documentService;
            Load(filePath);
        }

        /// <summary>Raised after the bank is read again from its file.</summary>
        public event EventHandler Reloaded;

        /// <summary>The bank document.</summary>
        public BankDocument BankDocument { get; private set; }

        /// <summary>The bank.</summary>
        public Bank Bank
        {
            get { return this.BankDocument.Bank; }
        }

        /// <summary>The instruments of the bank.</summary>
        public IEnumerable<Instrument> Instruments
        {
            get { return this.Bank.Children.OfType<Instrument>(); }
        }

        /// <summary>Whether the file was written since it was read.</summary>
        internal bool IsFileChanged
        {
            get { return File.GetLastWriteTime(this.BankDocument.Resource.Key) != _lastWriteTime; }
        }

        /// <summary>
        /// Reads the bank again from its file and raises Reloaded.
        /// </summary>
        public void Reload()
        {
            Load(this.BankDocument.Resource.Key);
            if (Reloaded != null)
            {
                Reloaded(this, EventArgs.Empty);
            }
        }

        private void Load(string filePath)
        {
            _lastWriteTime = File.GetLastWriteTime(filePath);
            this.BankDocument = (BankDocument)_documentService.OpenDocument(filePath).Document;
        }
    }
}
