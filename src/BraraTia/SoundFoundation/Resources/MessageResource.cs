using System.Resources;

namespace BraraTia.SoundFoundation.Resources
{
    /// <summary>
    /// The texts of the sound foundation.
    /// </summary>
    public static class MessageResource
    {
        private static readonly ResourceManager Manager =
            new ResourceManager("BraraTia.SoundFoundation.Resources.MessageResource", typeof(MessageResource).Assembly);

        /// <summary>The text "None".</summary>
        public static string Label_BiquadType_None
        {
            get { return Manager.GetString("Label_BiquadType_None"); }
        }

        /// <summary>The text "Inherit".</summary>
        public static string Label_BiquadType_INHERIT
        {
            get { return Manager.GetString("Label_BiquadType_INHERIT"); }
        }

        /// <summary>The text "LPF".</summary>
        public static string Label_BiquadType_LPF
        {
            get { return Manager.GetString("Label_BiquadType_LPF"); }
        }

        /// <summary>The text "HPF".</summary>
        public static string Label_BiquadType_HPF
        {
            get { return Manager.GetString("Label_BiquadType_HPF"); }
        }

        /// <summary>The text "BPF 512".</summary>
        public static string Label_BiquadType_BPF512
        {
            get { return Manager.GetString("Label_BiquadType_BPF512"); }
        }

        /// <summary>The text "BPF 1024".</summary>
        public static string Label_BiquadType_BPF1024
        {
            get { return Manager.GetString("Label_BiquadType_BPF1024"); }
        }

        /// <summary>The text "BPF 2048".</summary>
        public static string Label_BiquadType_BPF2048
        {
            get { return Manager.GetString("Label_BiquadType_BPF2048"); }
        }
    }
}
