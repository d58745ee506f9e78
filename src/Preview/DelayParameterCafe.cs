using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Parameters of the delay effect.
    /// </summary>
    public class DelayParameterCafe : EffectParameterCafe
    {
        private float _maxDelayTime = 500f;
        private float _delayTime = 160f;
        private float _feedback = 0.4f;
        private float _outGain = 1f;
        private float _lpf = 1f;

        /// <summary>
        /// Creates the parameters of a slot with their default values.
        /// </summary>
        public DelayParameterCafe(EffectIDCafe id) : base(id)
        {
        }

        public override uint Size
        {
            get { return EffectParameterValue.RecordSize; }
        }

        public override ToolSoundEffectType EffectType
        {
            get { return ToolSoundEffectType.Delay; }
        }

        /// <summary>
        /// Gets or sets the max delay time.
        /// </summary>
        public float MaxDelayTime
        {
            get { return _maxDelayTime; }
            set { if (EffectParameterValue.Set(ref _maxDelayTime, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the delay time.
        /// </summary>
        public float DelayTime
        {
            get { return _delayTime; }
            set { if (EffectParameterValue.Set(ref _delayTime, value)) { DispatchParameterChangedEvent(); } }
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
            writer.Write(_maxDelayTime);
            writer.Write(_delayTime);
            writer.Write(_feedback);
            writer.Write(_outGain);
            writer.Write(_lpf);
            EffectParameterValue.WritePadding(writer, 5);
        }
    }
}
