using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// An interpolation type parameter value.
    /// </summary>
    public class InterpolationTypeParameterValue : ParameterValue<InterpolationType>
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        public InterpolationTypeParameterValue(InterpolationType value)
            : base(value)
        {
        }
    }
}
