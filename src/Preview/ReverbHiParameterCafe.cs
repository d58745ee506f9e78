using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Parameters of the reverb hi effect.
    /// </summary>
    public class ReverbHiParameterCafe : EffectParameterCafe
    {
        private int _earlyMode = 30;
        private float _preDelayTimeMax = 0.15f;
        private float _preDelayTime = 0.02f;
        private ToolSoundFusedMode _fusedMode = ToolSoundFusedMode.OldAxfx;
        private float _fusedTime = 3f;
        private float _coloration = 0.6f;
        private float _damping = 0.4f;
        private float _crosstalk = 0.1f;
        private float _earlyGain = 0f;
        private float _fusedGain = 1f;
        private float _outGain = 1f;

        /// <summary>
        /// Creates the parameters of a slot with their default values.
        /// </summary>
        public ReverbHiParameterCafe(EffectIDCafe id) : base(id)
        {
        }

        public override uint Size
        {
            get { return EffectParameterValue.RecordSize; }
        }

        public override ToolSoundEffectType EffectType
        {
            get { return ToolSoundEffectType.ReverbHi; }
        }

        /// <summary>
        /// Gets or sets the early mode.
        /// </summary>
        public int EarlyMode
        {
            get { return _earlyMode; }
            set { if (EffectParameterValue.Set(ref _earlyMode, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the pre delay time max.
        /// </summary>
        public float PreDelayTimeMax
        {
            get { return _preDelayTimeMax; }
            set { if (EffectParameterValue.Set(ref _preDelayTimeMax, value)) { DispatchParameterChangedEvent(); } }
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
        /// Gets or sets the fused mode.
        /// </summary>
        public ToolSoundFusedMode FusedMode
        {
            get { return _fusedMode; }
            set { if (EffectParameterValue.Set(ref _fusedMode, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the fused time.
        /// </summary>
        public float FusedTime
        {
            get { return _fusedTime; }
            set { if (EffectParameterValue.Set(ref _fusedTime, value)) { DispatchParameterChangedEvent(); } }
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
        /// Gets or sets the damping.
        /// </summary>
        public float Damping
        {
            get { return _damping; }
            set { if (EffectParameterValue.Set(ref _damping, value)) { DispatchParameterChangedEvent(); } }
        }

        /// <summary>
        /// Gets or sets the crosstalk.
        /// </summary>
        public float Crosstalk
        {
            get { return _crosstalk; }
            set { if (EffectParameterValue.Set(ref _crosstalk, value)) { DispatchParameterChangedEvent(); } }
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
        /// Gets or sets the fused gain.
        /// </summary>
        public float FusedGain
        {
            get { return _fusedGain; }
            set { if (EffectParameterValue.Set(ref _fusedGain, value)) { DispatchParameterChangedEvent(); } }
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
            writer.Write(_earlyMode);
            writer.Write(_preDelayTimeMax);
            writer.Write(_preDelayTime);
            writer.Write((UInt32)_fusedMode);
            writer.Write(_fusedTime);
            writer.Write(_coloration);
            writer.Write(_damping);
            writer.Write(_crosstalk);
            writer.Write(_earlyGain);
            writer.Write(_fusedGain);
            writer.Write(_outGain);
            EffectParameterValue.WritePadding(writer, 11);
        }
    }
}
