using System;
using System.ComponentModel;
using BraraTia.SoundFoundation.Core;

namespace BraraTia.SoundFoundation.Core.Parameters
{
    /// <summary>
    /// A parameter value of type T, written as its invariant text.
    /// </summary>
    public class ParameterValue<T> : IParameterValue
    {
        private T _value;

        /// <summary>
        /// Creates a parameter value.
        /// </summary>
        public ParameterValue(T value)
        {
            _value = value;
        }

        /// <summary>Raised when the value changes.</summary>
        public event EventHandler ValueChanged;

        /// <summary>The value.</summary>
        public T Value
        {
            get { return _value; }
            set
            {
                if (object.Equals(_value, value))
                {
                    return;
                }

                _value = value;
                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        object IParameterValue.Value
        {
            get { return this.Value; }
            set { this.Value = (T)value; }
        }

        /// <summary>
        /// Validates the value; any value is valid unless a derived class says otherwise.
        /// </summary>
        public virtual ValidationResult Validate()
        {
            return new ValidationResult(true, string.Empty);
        }

        /// <summary>
        /// Sets the value from its invariant text.
        /// </summary>
        public void Parse(string text)
        {
            this.Value = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
        }

        /// <summary>
        /// Returns the invariant text of the value.
        /// </summary>
        public override string ToString()
        {
            return TypeDescriptor.GetConverter(typeof(T)).ConvertToInvariantString(_value);
        }
    }
}
