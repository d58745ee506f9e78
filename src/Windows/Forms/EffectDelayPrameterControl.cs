/*
 * Editor for a delay effect's five values. Each NumericEdit's change handler writes its value, as
 * a float, into the DelayParameterCafe held by the base class. OnParameterChanged copies the
 * values back into the edits and keeps the delay edit's maximum equal to the max delay time.
 */
using System;
using System.Windows.Forms;
using BraraTia.SoundMaker.Preview;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public partial class EffectDelayPrameterControl : EffectParameterControl
    {
        /// <summary>
        /// パラメータのプロパティ
        /// </summary>
        private DelayParameterCafe Parameter
        {
            // The as-cast gives null when the base parameter is not a DelayParameterCafe.
            get { return base.Parameter as DelayParameterCafe; }
        }

        public EffectDelayPrameterControl()
        {
            this.InitializeComponent();
            // The delay edit starts bounded by the max-delay edit's initial value.
            this._delayTimeEdit.Maximum = this._maxDelayTimeEdit.Value;
        }

        #region  event
        private void OnMaxDelayTimeValueChanged(object sender, SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            SoundFoundation.Windows.Forms.NumericEdit numericEdit = sender as SoundFoundation.Windows.Forms.NumericEdit;
            // This only writes the parameter; the delay edit's bound is refreshed in
            // OnParameterChanged.
            this.Parameter.MaxDelayTime = (float)numericEdit.Value;
        }

        private void OnDelayTimeValueChanged(object sender, SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            SoundFoundation.Windows.Forms.NumericEdit numericEdit = sender as SoundFoundation.Windows.Forms.NumericEdit;
            this.Parameter.DelayTime = (float)numericEdit.Value;
        }

        private void OnFeedbackValueChanged(object sender, SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            SoundFoundation.Windows.Forms.NumericEdit numericEdit = sender as SoundFoundation.Windows.Forms.NumericEdit;
            this.Parameter.Feedback = (float)numericEdit.Value;
        }

        private void OnOutGainValueChanged(object sender, SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            SoundFoundation.Windows.Forms.NumericEdit numericEdit = sender as SoundFoundation.Windows.Forms.NumericEdit;
            this.Parameter.OutGain = (float)numericEdit.Value;
        }

        private void OnLPFValueChanged(object sender, SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            SoundFoundation.Windows.Forms.NumericEdit numericEdit = sender as SoundFoundation.Windows.Forms.NumericEdit;
            this.Parameter.LPF = (float)numericEdit.Value;
        }

        public override void OnParameterChanged(object sender, EventArgs e)
        {
            // The parameter's max delay bounds the delay edit. An out-of-range delay is pulled
            // down before the new maximum is set, so setting Maximum never meets a Value above it;
            // the pull writes into the parameter, so its own delay is read first.
            Decimal delayTimeMaximum = Convert.ToDecimal(this.Parameter.MaxDelayTime);
            Decimal delayTime = Convert.ToDecimal(this.Parameter.DelayTime);

            if (this._delayTimeEdit.Value > delayTimeMaximum)
            {
                this._delayTimeEdit.Value = delayTimeMaximum;
            }

            this._maxDelayTimeEdit.Value = delayTimeMaximum;
            this._delayTimeEdit.Maximum = delayTimeMaximum;
            // For example, with a max of 200, an edit showing 300 and a stored delay of 150, the
            // edit is pulled to 200, the maximum becomes 200, and 150 is restored.
            this._delayTimeEdit.Value = delayTime;
            this._feedbackEdit.Value = Convert.ToDecimal(this.Parameter.Feedback);
            this._outGainEdit.Value = Convert.ToDecimal(this.Parameter.OutGain);
            this._lpfEdit.Value = Convert.ToDecimal(this.Parameter.LPF);
            // The base is called last, after every edit holds the new values.
            base.OnParameterChanged(sender, e);
        }

        #endregion event
    }
}
