using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// The parameters one preview player plays with, as the player parameter panel edits them.
    /// </summary>
    public class PreviewPlayerParameterCafe
    {
        /// <summary>
        /// Creates the parameters at their reset values.
        /// </summary>
        public PreviewPlayerParameterCafe()
        {
            Volume = 1.0F;
            Pitch = 1.0F;
            MainOutEnabled = true;
            MainVolume = 1.0F;
            DrcOutEnabled = true;
            DrcVolume = 1.0F;
            Remote1Volume = 1.0F;
            Remote2Volume = 1.0F;
            Remote3Volume = 1.0F;
            Remote4Volume = 1.0F;
            Tracks = new PreviewPlayerTrackParameterCafe[PreviewPlayerManagerCafe.TrackCount];
            for (int index = 0; index < Tracks.Length; index++)
            {
                Tracks[index] = new PreviewPlayerTrackParameterCafe();
            }
        }

        /// <summary>Gets or sets the volume (0 to 4).</summary>
        public float Volume { get; set; }

        /// <summary>Gets or sets the pitch (0.01 to 4).</summary>
        public float Pitch { get; set; }

        /// <summary>Gets or sets the pan (-2 to 2).</summary>
        public float Pan { get; set; }

        /// <summary>Gets or sets the surround pan (-2 to 2).</summary>
        public float SurroundPan { get; set; }

        /// <summary>Gets or sets the pan of the main output.</summary>
        public float MainPan { get; set; }

        /// <summary>Gets or sets the surround pan of the main output.</summary>
        public float MainSurroundPan { get; set; }

        /// <summary>Gets or sets the pan of the DRC output.</summary>
        public float DrcPan { get; set; }

        /// <summary>Gets or sets the surround pan of the DRC output.</summary>
        public float DrcSurroundPan { get; set; }

        /// <summary>Gets or sets the low-pass filter frequency (-1 to 0).</summary>
        public float LpfFrequency { get; set; }

        /// <summary>Gets or sets the biquad filter type.</summary>
        public BiquadType BiquadType { get; set; }

        /// <summary>Gets or sets the biquad filter value (0 to 1).</summary>
        public float BiquadValue { get; set; }

        /// <summary>Gets or sets the start offset in milliseconds.</summary>
        public int StartOffsetTime { get; set; }

        /// <summary>Gets or sets whether the main output is used.</summary>
        public bool MainOutEnabled { get; set; }

        /// <summary>Gets or sets the volume of the main output.</summary>
        public float MainVolume { get; set; }

        /// <summary>Gets or sets whether the DRC output is used.</summary>
        public bool DrcOutEnabled { get; set; }

        /// <summary>Gets or sets the volume of the DRC output.</summary>
        public float DrcVolume { get; set; }

        /// <summary>Gets or sets whether remote output 1 is used.</summary>
        public bool Remote1OutEnabled { get; set; }

        /// <summary>Gets or sets the volume of remote output 1.</summary>
        public float Remote1Volume { get; set; }

        /// <summary>Gets or sets whether remote output 2 is used.</summary>
        public bool Remote2OutEnabled { get; set; }

        /// <summary>Gets or sets the volume of remote output 2.</summary>
        public float Remote2Volume { get; set; }

        /// <summary>Gets or sets whether remote output 3 is used.</summary>
        public bool Remote3OutEnabled { get; set; }

        /// <summary>Gets or sets the volume of remote output 3.</summary>
        public float Remote3Volume { get; set; }

        /// <summary>Gets or sets whether remote output 4 is used.</summary>
        public bool Remote4OutEnabled { get; set; }

        /// <summary>Gets or sets the volume of remote output 4.</summary>
        public float Remote4Volume { get; set; }

        /// <summary>Gets or sets the main send (-1 to 1).</summary>
        public float MainSend { get; set; }

        /// <summary>Gets or sets the send to aux bus A.</summary>
        public float EffectAuxASend { get; set; }

        /// <summary>Gets or sets the send to aux bus B.</summary>
        public float EffectAuxBSend { get; set; }

        /// <summary>Gets or sets the send to aux bus C.</summary>
        public float EffectAuxCSend { get; set; }

        /// <summary>Gets or sets the main send of the main output.</summary>
        public float MainMainSend { get; set; }

        /// <summary>Gets or sets the send to aux bus A of the main output.</summary>
        public float MainEffectAuxASend { get; set; }

        /// <summary>Gets or sets the send to aux bus B of the main output.</summary>
        public float MainEffectAuxBSend { get; set; }

        /// <summary>Gets or sets the send to aux bus C of the main output.</summary>
        public float MainEffectAuxCSend { get; set; }

        /// <summary>Gets or sets the main send of the DRC output.</summary>
        public float DrcMainSend { get; set; }

        /// <summary>Gets or sets the send to aux bus A of the DRC output.</summary>
        public float DrcEffectAuxASend { get; set; }

        /// <summary>Gets or sets the send to aux bus B of the DRC output.</summary>
        public float DrcEffectAuxBSend { get; set; }

        /// <summary>Gets or sets the send to aux bus C of the DRC output.</summary>
        public float DrcEffectAuxCSend { get; set; }

        /// <summary>Gets the parameters of the 16 tracks.</summary>
        public PreviewPlayerTrackParameterCafe[] Tracks { get; private set; }
    }

    /// <summary>
    /// The parameters of one track of a preview player.
    /// </summary>
    public class PreviewPlayerTrackParameterCafe
    {
        /// <summary>
        /// Creates the track parameters at their reset values.
        /// </summary>
        public PreviewPlayerTrackParameterCafe()
        {
            Volume = 1.0F;
        }

        /// <summary>Gets or sets the track volume (0 to 4).</summary>
        public float Volume { get; set; }

        /// <summary>Gets or sets whether the track is muted.</summary>
        public bool Mute { get; set; }

        /// <summary>Gets or sets whether the track plays solo.</summary>
        public bool Solo { get; set; }

        /// <summary>Gets or sets whether the track volume moves with the other coupled tracks.</summary>
        public bool Couple { get; set; }
    }
}
