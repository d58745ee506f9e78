using System;
using BraraTia.SoundFoundation.Core;

namespace BraraTia.SoundFoundation.Core.Parameters
{
    /// <summary>
    /// A parameter value of a component.
    /// </summary>
    public interface IParameterValue
    {
        /// <summary>Raised when the value changes.</summary>
        event EventHandler ValueChanged;

        /// <summary>The value.</summary>
        object Value { get; set; }

        /// <summary>
        /// Validates the value.
        /// </summary>
        ValidationResult Validate();

        /// <summary>
        /// Sets the value from its invariant text.
        /// </summary>
        void Parse(string text);
    }
}
