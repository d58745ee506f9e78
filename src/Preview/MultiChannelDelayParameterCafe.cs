using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Parameters of the multi channel delay effect.
    /// </summary>
    public class MultiChannelDelayParameterCafe : EffectParameterCafe
    {
        private float _delay = 160f;
        private float _feedback = 0.4f;
        private float _outGain = 1f;
        private float _channelSpread = 0.4f;
        private float _lpf = 1f;

        /// <summary>
        /// Creates the parameters of a slot with their default values.
        /// </summary>
        public MultiChannelDelayParameterCafe(EffectIDCafe id) : base(id)
        {
        }

        public override uint Size
        {
            get { return EffectParameterValue.RecordSize; }
        }

        public override ToolSoundEffectType EffectType
        {
            get { return ToolSoundEffectType.MultiChannelDelay; }
        }

        /// <summary>
        /// Gets or sets the delay.
        /// </summary>
        public float Delay
        {
            get { return _delay; }
            set { if (EffectParameterValue.Set(ref _delay, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the feedback.
        /// </summary>
        public float Feedback
        {
            get { return _feedback; }
            set { if (EffectParameterValue.Set(ref _feedback, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the out gain.
        /// </summary>
        public float OutGain
        {
            get { return _outGain; }
            set { if (EffectParameterValue.Set(ref _outGain, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the channel spread.
        /// </summary>
        public float ChannelSpread
        {
            get { return _channelSpread; }
            set { if (EffectParameterValue.Set(ref _channelSpread, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the lpf.
        /// </summary>
        public float LPF
        {
            get { return _lpf; }
            set { if (EffectParameterValue.Set(ref _lpf, value)) { DispatchParameterChangedEvent(); } }
        }

        public override void Write(ProtocolSoundWriter writer)
        {
            ToStruct().Write(writer);
            writer.Write(_delay);
            writer.Write(_feedback);
            writer.Write(_outGain);
            writer.Write(_channelSpread);
            writer.Write(_lpf);
            EffectParameterValue.WritePadding(writer, 5);
        }
    }
}
