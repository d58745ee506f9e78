using System;
using System.Collections.Generic;

namespace BraraTia.SoundFoundation.Core.Parameters
{
    /// <summary>
    /// The parameters of a component, raising ParameterValueChanged when one of them changes.
    /// </summary>
    public class ParameterDictionary : IParameterDictionary
    {
        private readonly Dictionary<string, IParameterValue> _values = new Dictionary<string, IParameterValue>();
        private readonly Dictionary<IParameterValue, string> _keys = new Dictionary<IParameterValue, string>();

        /// <summary>Raised, with the dictionary as sender, when a value changes.</summary>
        public event ParameterEventHandler ParameterValueChanged;

        /// <summary>The keys.</summary>
        public IEnumerable<string> Keys
        {
            get { return _values.Keys; }
        }

        /// <summary>
        /// Whether the key is there.
        /// </summary>
        public bool ContainsKey(string key)
        {
            return _values.ContainsKey(key);
        }

        /// <summary>
        /// Returns the value of the key.
        /// </summary>
        public IParameterValue GetValue(string key)
        {
            return _values[key];
        }

        /// <summary>
        /// Adds a value under the key.
        /// </summary>
        public void AddValue(string key, IParameterValue value)
        {
            _values.Add(key, value);
            _keys.Add(value, key);
            value.ValueChanged += OnValueChanged;
        }

        /// <summary>
        /// Removes the value of the key.
        /// </summary>
        public void RemoveValue(string key)
        {
            IParameterValue value;
            if (_values.TryGetValue(key, out value))
            {
                value.ValueChanged -= OnValueChanged;
                _keys.Remove(value);
                _values.Remove(key);
            }
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            if (ParameterValueChanged != null)
            {
                ParameterValueChanged(this, new ParameterEventArgs(_keys[(IParameterValue)sender]));
            }
        }
    }
}
