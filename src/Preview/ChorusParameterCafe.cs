using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Parameters of the chorus effect.
    /// </summary>
    public class ChorusParameterCafe : EffectParameterCafe
    {
        private float _delayTime = 10f;
        private float _depth = 0.5f;
        private float _rate = 1f;
        private float _feedback = 0f;
        private float _outGain = 1f;

        /// <summary>
        /// Creates the parameters of a slot with their default values.
        /// </summary>
        public ChorusParameterCafe(EffectIDCafe id) : base(id)
        {
        }

        public override uint Size
        {
            get { return EffectParameterValue.RecordSize; }
        }

        public override ToolSoundEffectType EffectType
        {
            get { return ToolSoundEffectType.Chorus; }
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
        /// Gets or sets the depth.
        /// </summary>
        public float Depth
        {
            get { return _depth; }
            set { if (EffectParameterValue.Set(ref _depth, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the rate.
        /// </summary>
        public float Rate
        {
            get { return _rate; }
            set { if (EffectParameterValue.Set(ref _rate, value)) { DispatchParameterChangedEvent(); } }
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

        public override void Write(ProtocolSoundWriter writer)
        {
            ToStruct().Write(writer);
            writer.Write(_delayTime);
            writer.Write(_depth);
            writer.Write(_rate);
            writer.Write(_feedback);
            writer.Write(_outGain);
            EffectParameterValue.WritePadding(writer, 5);
        }
    }
}
