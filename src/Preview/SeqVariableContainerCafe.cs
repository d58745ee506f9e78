using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using BraraTia.SoundMaker.Framework.Preview.Communications;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// The 16 variables of one set, with a change event that can be held while values are
    /// refreshed.
    /// </summary>
    public class SeqVariableContainerCafe
    {
        private const int HeaderSize = 8;
        private const uint VariableCount = 16;

        private List<SeqVariableCafe> _variables = new List<SeqVariableCafe>();
        private int _lockCount;
        private bool _changed;

        /// <summary>
        /// Creates the set's variables, each with no value.
        /// </summary>
        public SeqVariableContainerCafe(SeqVariableContainerIDCafe id)
        {
            ID = id;
            for (uint no = 0; no < VariableCount; no++)
            {
                _variables.Add(new SeqVariableCafe(no, this));
            }
            Variables = _variables.AsReadOnly();
        }

        /// <summary>
        /// Occurs when a value changes (once per unlock while locked).
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Gets the set's ID.
        /// </summary>
        public SeqVariableContainerIDCafe ID { get; private set; }

        /// <summary>
        /// Gets the variables, in number order.
        /// </summary>
        public ReadOnlyCollection<SeqVariableCafe> Variables { get; private set; }

        /// <summary>
        /// Holds ValueChanged until the matching unlock.
        /// </summary>
        public void LockVariableChangedEvent()
        {
            _lockCount++;
        }

        /// <summary>
        /// Releases a lock; raises ValueChanged once if a value changed meanwhile.
        /// </summary>
        public void UnlockVariableChangedEvent()
        {
            if (_lockCount > 0 && --_lockCount == 0 && _changed)
            {
                _changed = false;
                RaiseValueChanged();
            }
        }

        /// <summary>
        /// Gets the bytes Write takes: the ID header and a 16-bit value per variable.
        /// </summary>
        public int GetWritableSize(bool allValues)
        {
            return HeaderSize + 2 * _variables.Count;
        }

        /// <summary>
        /// Writes the ID and the values; unless allValues, a variable that is not checked or has
        /// no value goes as 0x8000 (left unchanged by the player).
        /// </summary>
        public void Write(ProtocolSoundWriter writer, bool allValues)
        {
            writer.Write((UInt32)ID.Type);
            writer.Write((UInt16)ID.PreviewPlayerIndex);
            writer.Write((UInt16)ID.TrackNo);
            foreach (SeqVariableCafe variable in _variables)
            {
                bool valid = allValues || (variable.Checked && variable.Value != SeqVariableCafe.InvalidValue);
                writer.Write(valid ? (Int16)variable.Value : Int16.MinValue);
            }
        }

        /// <summary>
        /// Reads the ID header and the values written by Write; 0x8000 reads as no value.
        /// </summary>
        public void Read(ProtocolSoundReader reader)
        {
            reader.ReadBytes(HeaderSize);
            LockVariableChangedEvent();
            foreach (SeqVariableCafe variable in _variables)
            {
                Int16 value = reader.ReadInt16();
                variable.Value = value == Int16.MinValue ? SeqVariableCafe.InvalidValue : value;
            }
            UnlockVariableChangedEvent();
        }

        internal void OnVariableChanged()
        {
            if (_lockCount > 0)
            {
                _changed = true;
                return;
            }
            RaiseValueChanged();
        }

        private void RaiseValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
