using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Parameters of the multi channel reverb effect.
    /// </summary>
    public class MultiChannelReverbParameterCafe : EffectParameterCafe
    {
        private ToolSoundEarlyMode _earlyMode = ToolSoundEarlyMode.SmallRoom;
        private ToolSoundLateMode _lateMode = ToolSoundLateMode.Room;
        private float _preDelayTime = 0.02f;
        private float _decayTime = 3f;
        private float _hfDecayRatio = 0.4f;
        private float _coloration = 0.6f;
        private float _earlyGain = 0f;
        private float _lateGain = 1f;
        private float _reverbGain = 1f;

        /// <summary>
        /// Creates the parameters of a slot with their default values.
        /// </summary>
        public MultiChannelReverbParameterCafe(EffectIDCafe id) : base(id)
        {
        }

        public override uint Size
        {
            get { return EffectParameterValue.RecordSize; }
        }

        public override ToolSoundEffectType EffectType
        {
            get { return ToolSoundEffectType.MultiChannelReverb; }
        }

        /// <summary>
        /// Gets or sets the early mode.
        /// </summary>
        public ToolSoundEarlyMode EarlyMode
        {
            get { return _earlyMode; }
            set { if (EffectParameterValue.Set(ref _earlyMode, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the late mode.
        /// </summary>
        public ToolSoundLateMode LateMode
        {
            get { return _lateMode; }
            set { if (EffectParameterValue.Set(ref _lateMode, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the pre delay time.
        /// </summary>
        public float PreDelayTime
        {
            get { return _preDelayTime; }
            set { if (EffectParameterValue.Set(ref _preDelayTime, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the decay time.
        /// </summary>
        public float DecayTime
        {
            get { return _decayTime; }
            set { if (EffectParameterValue.Set(ref _decayTime, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the hf decay ratio.
        /// </summary>
        public float HfDecayRatio
        {
            get { return _hfDecayRatio; }
            set { if (EffectParameterValue.Set(ref _hfDecayRatio, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the coloration.
        /// </summary>
        public float Coloration
        {
            get { return _coloration; }
            set { if (EffectParameterValue.Set(ref _coloration, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the early gain.
        /// </summary>
        public float EarlyGain
        {
            get { return _earlyGain; }
            set { if (EffectParameterValue.Set(ref _earlyGain, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the late gain.
        /// </summary>
        public float LateGain
        {
            get { return _lateGain; }
            set { if (EffectParameterValue.Set(ref _lateGain, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the reverb gain.
        /// </summary>
        public float ReverbGain
        {
            get { return _reverbGain; }
            set { if (EffectParameterValue.Set(ref _reverbGain, value)) { DispatchParameterChangedEvent(); } }
        }

        public override void Write(ProtocolSoundWriter writer)
        {
            ToStruct().Write(writer);
            writer.Write((UInt32)_earlyMode);
            writer.Write((UInt32)_lateMode);
            writer.Write(_preDelayTime);
            writer.Write(_decayTime);
            writer.Write(_hfDecayRatio);
            writer.Write(_coloration);
            writer.Write(_earlyGain);
            writer.Write(_lateGain);
            writer.Write(_reverbGain);
            EffectParameterValue.WritePadding(writer, 9);
        }
    }
}
