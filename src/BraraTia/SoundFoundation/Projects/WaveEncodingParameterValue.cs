using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A wave encoding parameter value.
    /// </summary>
    public class WaveEncodingParameterValue : ParameterValue<WaveEncoding>
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        public WaveEncodingParameterValue(WaveEncoding value)
            : base(value)
        {
        }
    }
}
