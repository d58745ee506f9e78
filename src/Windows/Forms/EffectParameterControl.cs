using System;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Preview;

namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// The base of the effect editors: it shows one effect parameter object and follows its
    /// changes.
    /// </summary>
    public class EffectParameterControl : NUserControl
    {
        private EffectParameterCafe _parameter;

        /// <summary>
        /// Gets or sets the parameter shown; setting it shows its values.
        /// </summary>
        public EffectParameterCafe Parameter
        {
            get { return _parameter; }
            set
            {
                if (_parameter != null)
                {
                    _parameter.ParameterChanged -= OnParameterChanged;
                }

                _parameter = value;

                if (_parameter != null)
                {
                    _parameter.ParameterChanged += OnParameterChanged;
                    OnParameterChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Called when the parameter changes; editors show its values.
        /// </summary>
        public virtual void OnParameterChanged(object sender, EventArgs e)
        {
        }
    }
}
