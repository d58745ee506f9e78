using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Owns the preview bank slots and the selected one.
    /// </summary>
    public class PreviewBankManagerCafe
    {
        /// <summary>
        /// Number of preview bank slots, one for each bank a sequence sound can reference.
        /// </summary>
        public const uint PreviewBankCount = 4;

        private List<PreviewBankCafe> _previewBanks = new List<PreviewBankCafe>();
        private uint _selectedIndex;

        /// <summary>
        /// Occurs when another slot is selected.
        /// </summary>
        public event EventHandler PreviewBankSelectChanged;

        /// <summary>
        /// Gets the slots.
        /// </summary>
        public ReadOnlyCollection<PreviewBankCafe> PreviewBanks
        {
            get { return _previewBanks.AsReadOnly(); }
        }

        /// <summary>
        /// Gets the selected slot.
        /// </summary>
        public PreviewBankCafe SelectedPreviewBank
        {
            get { return _selectedIndex < _previewBanks.Count ? _previewBanks[(int)_selectedIndex] : null; }
        }

        /// <summary>
        /// Gets or sets the index of the selected slot.
        /// </summary>
        public uint SelectedPreviewBankIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (value >= _previewBanks.Count) { throw new ArgumentOutOfRangeException("value"); }
                if (value == _selectedIndex) { return; }

                _selectedIndex = value;
                if (PreviewBankSelectChanged != null)
                {
                    PreviewBankSelectChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Creates the slots and selects the first.
        /// </summary>
        public void Initialize()
        {
            if (_previewBanks.Count > 0) { return; }

            for (uint i = 0; i < PreviewBankCount; i++)
            {
                _previewBanks.Add(new PreviewBankCafe(this, i));
            }
            _selectedIndex = 0;
        }

        /// <summary>
        /// Empties the slots and removes them.
        /// </summary>
        public void Uninitialize()
        {
            ResetAll();
            _previewBanks.Clear();
        }

        /// <summary>
        /// Empties every slot.
        /// </summary>
        public void ResetAll()
        {
            foreach (PreviewBankCafe bank in _previewBanks)
            {
                bank.Reset();
            }
        }
    }
}
