using System.Collections;
using System.Collections.Generic;
using BraraTia.SoundFoundation.Core.IO;
using BraraTia.SoundFoundation.Documents;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The open banks by full file path. OpenItem opens a bank once and counts its users; an
    /// open bank whose file changed without unsaved edits is reloaded when opened again.
    /// </summary>
    public class BankServiceDictionary : IEnumerable<BankService>
    {
        private readonly DocumentService _documentService;
        private readonly Dictionary<string, BankService> _services = new Dictionary<string, BankService>();
        private readonly Dictionary<BankService, int> _counts = new Dictionary<BankService, int>();

        /// <summary>
        /// Creates the collection, opening banks through the document service.
        /// </summary>
        public BankServiceDictionary(DocumentService documentService)
        {
            _documentService = documentService;
        }

        /// <summary>Raised after a bank is opened.</summary>
        public event BankServiceEventHandler Added;

        /// <summary>Raised after a bank is closed.</summary>
        public event BankServiceEventHandler Removed;

        /// <summary>
        /// Opens the bank file, or takes the bank already open. A missing file throws
        /// FileNotFoundException.
        /// </summary>
        public BankServiceReference OpenItem(string filePath)
        {
            string key = PathUtility.GetFullPath(filePath);
            BankService service;
            if (_services.TryGetValue(key, out service))
            {
                if (service.IsFileChanged && !service.BankDocument.Dirty)
                {
                    service.Reload();
                }
                _counts[service]++;
                return new BankServiceReference(this, service);
            }

            service = new BankService(_documentService, key);
            _services.Add(key, service);
            _counts.Add(service, 1);
            if (Added != null)
            {
                Added(this, new BankServiceEventArgs(service));
            }
            return new BankServiceReference(this, service);
        }

        /// <summary>
        /// Returns the open banks.
        /// </summary>
        public IEnumerator<BankService> GetEnumerator()
        {
            return _services.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void Release(BankService service)
        {
            if (--_counts[service] > 0)
            {
                return;
            }

            _counts.Remove(service);
            _services.Remove(service.BankDocument.Resource.Key);
            if (Removed != null)
            {
                Removed(this, new BankServiceEventArgs(service));
            }
        }
    }
}
