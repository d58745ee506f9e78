using BraraTia.SoundFoundation.Core;

namespace BraraTia.SoundFoundation.Core.Parameters
{
    /// <summary>
    /// A file path parameter value, checked by the validator the application sets.
    /// </summary>
    public class FilePathParameterValue : ParameterValue<string>
    {
        /// <summary>
        /// Checks a file path.
        /// </summary>
        public delegate ValidationResult FilePathParamenterValueValidator(string value);

        /// <summary>
        /// Creates a file path value.
        /// </summary>
        public FilePathParameterValue(string value)
            : base(value)
        {
        }

        /// <summary>The validator of every file path value; none accepts every path.</summary>
        public static FilePathParamenterValueValidator Validator { get; set; }

        /// <summary>
        /// Validates the path with the validator.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (Validator == null)
            {
                return base.Validate();
            }

            return Validator(this.Value);
        }
    }
}
