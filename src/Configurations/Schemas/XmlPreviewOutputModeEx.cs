namespace BraraTia.SoundMaker.Configurations.Schemas {
    using System;

    
    /// <summary>
    /// Provides static method 'ToText'.
    /// </summary>
    public static class XmlPreviewOutputModeEx {
        
        /// <summary>
		/// Convert XmlPreviewOutputMode to 'string'.
		/// </summary>
		/// <param name="value">The instance of XmlPreviewOutputMode.</param>
		/// <returns>The result of conversion.</returns>
        public static string ToText(this XmlPreviewOutputMode value) {
            // Any value outside the four named modes falls through to "STEREO", the same text as
            // Stereo itself, so an unknown mode never yields an empty or null string.
            switch (value) {
                    case XmlPreviewOutputMode.Monoral:
                        return "MONO";
                    
                    case XmlPreviewOutputMode.Stereo:
                        return "STEREO";
                    
                    case XmlPreviewOutputMode.Surround:
                        return "SURROUND";
                    
                    case XmlPreviewOutputMode.Dpl2:
                        return "DPL2";
                    
				default:
					return "STEREO";
            }
        }
    }
}
