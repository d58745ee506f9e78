using System.Collections.Generic;

namespace BraraTia.SoundFoundation.Core.Parameters
{
    /// <summary>
    /// The parameters of a component, by key.
    /// </summary>
    public interface IParameterDictionary
    {
        /// <summary>Raised, with the dictionary as sender, when a value changes.</summary>
        event ParameterEventHandler ParameterValueChanged;

        /// <summary>The keys.</summary>
        IEnumerable<string> Keys { get; }

        /// <summary>
        /// Whether the key is there.
        /// </summary>
        bool ContainsKey(string key);

        /// <summary>
        /// Returns the value of the key.
        /// </summary>
        IParameterValue GetValue(string key);

        /// <summary>
        /// Adds a value under the key.
        /// </summary>
        void AddValue(string key, IParameterValue value);

        /// <summary>
        /// Removes the value of the key.
        /// </summary>
        void RemoveValue(string key);
    }
}
