namespace BraraTia.SoundFoundation.Core
{
    /// <summary>
    /// The result of a validation: valid or not, with its message.
    /// </summary>
    public class ValidationResult
    {
        private readonly string _message;

        /// <summary>
        /// Creates a result.
        /// </summary>
        public ValidationResult(bool isValid, string message)
        {
            this.IsValid = isValid;
            _message = message;
        }

        /// <summary>Whether the value is valid.</summary>
        public bool IsValid { get; private set; }

        /// <summary>
        /// Returns the message.
        /// </summary>
        public override string ToString()
        {
            return _message ?? string.Empty;
        }
    }
}
