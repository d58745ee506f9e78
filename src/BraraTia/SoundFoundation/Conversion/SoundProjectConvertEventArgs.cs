using System;

namespace BraraTia.SoundFoundation.Conversion
{
    /// <summary>
    /// Tells how a conversion ended.
    /// </summary>
    public class SoundProjectConvertEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments of a whole or parts conversion that succeeded or failed.
        /// </summary>
        public SoundProjectConvertEventArgs(bool isPartsConvert, bool succeeded)
        {
            IsPartsConvert = isPartsConvert;
            Succeeded = succeeded;
        }

        /// <summary>Gets whether only some items were converted.</summary>
        public bool IsPartsConvert { get; private set; }

        /// <summary>Gets whether the conversion succeeded.</summary>
        public bool Succeeded { get; private set; }
    }
}
