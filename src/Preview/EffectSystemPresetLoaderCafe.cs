/*
 * Holds a fixed table of effect presets, built once when the single instance is created. The
 * constructor registers each preset through AddReverb, AddChorus or AddDelay. These prefix the
 * name with the effect kind and store two entries under that key: the effect type and a loader
 * that writes the preset's values. GetType reports which effect a key belongs to. Load checks that
 * the given parameters are of that type and then runs the loader on them.
 */
using System;
using System.Collections.Generic;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// The built-in effect presets, named by the keys of the effect panel's preset menu.
    /// </summary>
    public class EffectSystemPresetLoaderCafe
    {
        /// <summary>
        /// The static initializer creates this, so every preset is registered before Instance is
        /// first read. An exception in the constructor surfaces as a TypeInitializationException.
        /// </summary>
        private static readonly EffectSystemPresetLoaderCafe _instance = new EffectSystemPresetLoaderCafe();

        /// <summary>
        /// _types and _loaders always hold the same keys, because Add is their only writer and adds
        /// to both.
        /// </summary>
        private Dictionary<string, ToolSoundEffectType> _types = new Dictionary<string, ToolSoundEffectType>();
        private Dictionary<string, Action<EffectParameterCafe>> _loaders = new Dictionary<string, Action<EffectParameterCafe>>();

        private EffectSystemPresetLoaderCafe()
        {
            // name, fused mode, early mode, pre-delay, fused time, coloration, damping, crosstalk, early gain, fused gain
            AddReverb("OldType1", ToolSoundFusedMode.OldAxfx, 30, 0.02f, 3.0f, 0.6f, 0.4f, 0.1f, 0.0f, 1.0f);
            AddReverb("OldType2", ToolSoundFusedMode.OldAxfx, 20, 0.05f, 5.0f, 0.5f, 0.3f, 0.2f, 0.0f, 1.0f);
            AddReverb("MetalPipe", ToolSoundFusedMode.MetalTank, 10, 0.01f, 1.5f, 0.8f, 0.1f, 0.3f, 0.3f, 0.8f);
            AddReverb("MetalTank", ToolSoundFusedMode.MetalTank, 20, 0.02f, 2.5f, 0.7f, 0.2f, 0.3f, 0.3f, 0.8f);
            AddReverb("SmallRoom", ToolSoundFusedMode.SmallRoom, 10, 0.005f, 0.8f, 0.5f, 0.5f, 0.1f, 0.4f, 0.7f);
            AddReverb("MediumRoom", ToolSoundFusedMode.SmallRoom, 15, 0.01f, 1.2f, 0.5f, 0.5f, 0.1f, 0.4f, 0.7f);
            AddReverb("LargeRoom", ToolSoundFusedMode.LargeRoom, 20, 0.02f, 1.8f, 0.5f, 0.4f, 0.1f, 0.3f, 0.8f);
            AddReverb("LongRoom", ToolSoundFusedMode.LargeRoom, 30, 0.03f, 2.5f, 0.5f, 0.4f, 0.15f, 0.3f, 0.8f);
            AddReverb("SmallHall", ToolSoundFusedMode.Hall, 25, 0.02f, 2.0f, 0.6f, 0.4f, 0.1f, 0.2f, 0.9f);
            AddReverb("LargeHall", ToolSoundFusedMode.Hall, 35, 0.04f, 3.5f, 0.6f, 0.4f, 0.1f, 0.2f, 0.9f);
            AddReverb("Cavernous", ToolSoundFusedMode.Cavernous, 40, 0.08f, 6.0f, 0.7f, 0.3f, 0.2f, 0.1f, 1.0f);
            AddReverb("Cathedral", ToolSoundFusedMode.Hall, 40, 0.06f, 8.0f, 0.6f, 0.3f, 0.15f, 0.1f, 1.0f);

            // name, delay time, depth, rate, feedback
            AddChorus("Type1", 10f, 0.5f, 1.0f, 0.0f);
            AddChorus("Type2", 15f, 0.7f, 0.5f, 0.1f);
            AddChorus("Type3", 25f, 0.3f, 0.3f, 0.2f);
            AddChorus("Flanger1", 2f, 0.8f, 0.2f, 0.6f);
            AddChorus("Flanger2", 4f, 0.9f, 0.1f, 0.8f);
            AddChorus("Echo1", 40f, 0.1f, 0.1f, 0.5f);
            AddChorus("Echo2", 50f, 0.2f, 0.2f, 0.7f);
            AddChorus("Wobble1", 8f, 1.0f, 2.0f, 0.0f);
            AddChorus("Wobble2", 12f, 1.0f, 1.5f, 0.3f);

            // name, max delay time, delay time, feedback, LPF
            AddDelay("Type1", 500f, 160f, 0.4f, 1.0f);
            AddDelay("Type2", 1000f, 400f, 0.6f, 0.6f);
            AddDelay("Flange1", 50f, 2f, 0.7f, 1.0f);
            AddDelay("Flange2", 50f, 5f, 0.8f, 0.8f);
        }

        /// <summary>
        /// Gets the loader.
        /// </summary>
        public static EffectSystemPresetLoaderCafe Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Gets the effect type of a preset.
        /// </summary>
        public ToolSoundEffectType GetType(string presetKey)
        {
            // An unknown key raises KeyNotFoundException. Keys carry the prefix, as in
            // "Chorus_Type1", not the bare preset name.
            return _types[presetKey];
        }

        /// <summary>
        /// Writes a preset's values into parameters of its effect type.
        /// </summary>
        public void Load(string presetKey, EffectParameterCafe parameter)
        {
            if (parameter == null) { throw new ArgumentNullException("parameter"); }
            // The type check runs before the loader because each loader casts its argument to one
            // parameter class. For example, loading "Delay_Type1" into chorus parameters fails
            // here with ArgumentException. An unknown key throws KeyNotFoundException at this
            // lookup.
            if (parameter.EffectType != _types[presetKey]) { throw new ArgumentException("parameter"); }
            _loaders[presetKey](parameter);
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so a name may appear only once per prefix.
        /// "Type1" is used by both AddChorus and AddDelay without clashing, because the keys become
        /// "Chorus_Type1" and "Delay_Type1".
        /// </summary>
        private void Add(string key, ToolSoundEffectType type, Action<EffectParameterCafe> loader)
        {
            _types.Add(key, type);
            _loaders.Add(key, loader);
        }

        private void AddReverb(string name, ToolSoundFusedMode fusedMode, int earlyMode, float preDelayTime, float fusedTime,
            float coloration, float damping, float crosstalk, float earlyGain, float fusedGain)
        {
            // Each reverb preset is registered twice, once per reverb type, from the same
            // arguments; "SmallRoom" yields "ReverbHi_SmallRoom" and "ReverbStd_SmallRoom". The
            // lambdas capture the arguments, so the values are written each time Load runs.
            Add("ReverbHi_" + name, ToolSoundEffectType.ReverbHi, target =>
            {
                ReverbHiParameterCafe p = (ReverbHiParameterCafe)target;
                // The maximum is fixed at 0.15 for every preset, above the largest preset
                // pre-delay of 0.08 (Cavernous).
                p.PreDelayTimeMax = 0.15f;
                p.EarlyMode = earlyMode;
                p.PreDelayTime = preDelayTime;
                p.FusedMode = fusedMode;
                p.FusedTime = fusedTime;
                p.Coloration = coloration;
                p.Damping = damping;
                p.Crosstalk = crosstalk;
                p.EarlyGain = earlyGain;
                p.FusedGain = fusedGain;
                p.OutGain = 1.0f;
            });
            // This writes the same fields as the ReverbHi loader except Crosstalk, which it never
            // sets. The crosstalk argument therefore reaches only ReverbHi parameters.
            Add("ReverbStd_" + name, ToolSoundEffectType.ReverbStd, target =>
            {
                ReverbStdParameterCafe p = (ReverbStdParameterCafe)target;
                p.PreDelayTimeMax = 0.15f;
                p.EarlyMode = earlyMode;
                p.PreDelayTime = preDelayTime;
                p.FusedMode = fusedMode;
                p.FusedTime = fusedTime;
                p.Coloration = coloration;
                p.Damping = damping;
                p.EarlyGain = earlyGain;
                p.FusedGain = fusedGain;
                p.OutGain = 1.0f;
            });
        }

        private void AddChorus(string name, float delayTime, float depth, float rate, float feedback)
        {
            Add("Chorus_" + name, ToolSoundEffectType.Chorus, target =>
            {
                ChorusParameterCafe p = (ChorusParameterCafe)target;
                p.DelayTime = delayTime;
                p.Depth = depth;
                p.Rate = rate;
                p.Feedback = feedback;
                // OutGain is not a preset argument; every chorus preset writes 1.0.
                p.OutGain = 1.0f;
            });
        }

        private void AddDelay(string name, float maxDelayTime, float delayTime, float feedback, float lpf)
        {
            Add("Delay_" + name, ToolSoundEffectType.Delay, target =>
            {
                DelayParameterCafe p = (DelayParameterCafe)target;
                // Every preset keeps its delay within its maximum, for example 160 of 500 for
                // Type1 and 5 of 50 for Flange2.
                p.MaxDelayTime = maxDelayTime;
                p.DelayTime = delayTime;
                p.Feedback = feedback;
                p.OutGain = 1.0f;
                p.LPF = lpf;
            });
        }
    }
}
