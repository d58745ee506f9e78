using System;
using System.Collections.Generic;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// One effect slot: a parameter object for each effect type, one of which is selected.
    /// </summary>
    public class EffectParameterSetCafe
    {
        private Dictionary<ToolSoundEffectType, EffectParameterCafe> _parameters =
            new Dictionary<ToolSoundEffectType, EffectParameterCafe>();
        private EffectIDCafe _id;
        private EffectParameterCafe _selected;

        /// <summary>
        /// Creates the slot with every effect type's parameters; no effect is selected.
        /// </summary>
        public EffectParameterSetCafe(EffectIDCafe id)
        {
            _id = id;
            EffectParameterCafe[] parameters =
            {
                new NoEffectParameterCafe(id),
                new ReverbHiParameterCafe(id),
                new ReverbStdParameterCafe(id),
                new ChorusParameterCafe(id),
                new DelayParameterCafe(id),
                new MultiChannelReverbParameterCafe(id),
                new MultiChannelChorusParameterCafe(id),
                new MultiChannelDelayParameterCafe(id),
            };
            foreach (EffectParameterCafe parameter in parameters)
            {
                parameter.ParameterChanged += OnParameterChanged;
                _parameters.Add(parameter.EffectType, parameter);
            }
            _selected = _parameters[ToolSoundEffectType.NoEffect];
        }

        /// <summary>
        /// Occurs when the selected type or a parameter changes; the sender is the parameter.
        /// </summary>
        public event EventHandler EffectParameterChanged;

        /// <summary>
        /// Gets the slot's ID.
        /// </summary>
        public EffectIDCafe EffectID
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets the parameters of the selected effect type.
        /// </summary>
        public EffectParameterCafe Selected
        {
            get { return _selected; }
        }

        /// <summary>
        /// Selects an effect type and returns its parameters.
        /// </summary>
        public EffectParameterCafe Select(ToolSoundEffectType effectType)
        {
            EffectParameterCafe parameter = _parameters[effectType];
            if (parameter != _selected)
            {
                _selected = parameter;
                OnParameterChanged(parameter, EventArgs.Empty);
            }
            return parameter;
        }

        private void OnParameterChanged(object sender, EventArgs e)
        {
            if (EffectParameterChanged != null)
            {
                EffectParameterChanged(sender, e);
            }
        }
    }
}
