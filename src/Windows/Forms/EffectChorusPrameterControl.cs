/*
 * Edits a chorus effect's parameters through five numeric edits. Each edit's ValueChanged handler
 * writes its value as a float into the ChorusParameterCafe taken from the base Parameter.
 * OnParameterChanged copies the parameter's five values back into the edits and then passes the
 * event on to the base class. InitializeComponent fixes each edit's range, step and starting
 * value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public class EffectChorusPrameterControl : EffectParameterControl
    {
        private IContainer components;
        /// <summary>
        /// The designer decimals carry scale 2 in their flags word, so {1000,0,0,131072} is 1000 /
        /// 100 = 10.00. Delay time therefore runs from 0.10 to 50.00 and starts at 10.00.
        /// </summary>
        private SoundFoundation.Windows.Forms.NumericEdit _delayTimeEdit;
        /// <summary>
        /// Range 0 to 1, starting at 0.50.
        /// </summary>
        private SoundFoundation.Windows.Forms.NumericEdit _depthEdit;
        /// <summary>
        /// Range 0.10 to 2, starting at 1.00.
        /// </summary>
        private SoundFoundation.Windows.Forms.NumericEdit _rateEdit;
        /// <summary>
        /// Range 0 to 1, starting at 1.00.
        /// </summary>
        private SoundFoundation.Windows.Forms.NumericEdit _outGainEdit;
        /// <summary>
        /// Range 0 to 0.99, starting at 0.
        /// </summary>
        private SoundFoundation.Windows.Forms.NumericEdit _feedbackEdit;

        public EffectChorusPrameterControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null when the base parameter is not a ChorusParameterCafe.
        /// </summary>
        private Preview.ChorusParameterCafe Parameter
        {
            get { return base.Parameter as Preview.ChorusParameterCafe; }
        }

        private void OnDelayTimeValueChanged( object sender, SoundFoundation.Windows.Forms.ValueChangedEventArgs e )
        {
            // InitializeComponent wires each handler to exactly one edit, so sender is that edit.
            // Its decimal value is narrowed to float for the parameter.
            SoundFoundation.Windows.Forms.NumericEdit control =
                sender as SoundFoundation.Windows.Forms.NumericEdit;

            Parameter.DelayTime = (float)control.Value;
        }

        private void OnDepthValueChanged( object sender, SoundFoundation.Windows.Forms.ValueChangedEventArgs e )
        {
            SoundFoundation.Windows.Forms.NumericEdit control =
                sender as SoundFoundation.Windows.Forms.NumericEdit;

            Parameter.Depth = (float)control.Value;
        }

        private void OnRateValueChanged( object sender, SoundFoundation.Windows.Forms.ValueChangedEventArgs e )
        {
            SoundFoundation.Windows.Forms.NumericEdit control =
                sender as SoundFoundation.Windows.Forms.NumericEdit;

            Parameter.Rate = (float)control.Value;
        }

        private void OnFeedbackValueChanged( object sender, SoundFoundation.Windows.Forms.ValueChangedEventArgs e )
        {
            SoundFoundation.Windows.Forms.NumericEdit control =
                sender as SoundFoundation.Windows.Forms.NumericEdit;

            Parameter.Feedback = (float)control.Value;
        }

        private void OnOutGainValueChanged( object sender, SoundFoundation.Windows.Forms.ValueChangedEventArgs e )
        {
            SoundFoundation.Windows.Forms.NumericEdit control =
                sender as SoundFoundation.Windows.Forms.NumericEdit;

            Parameter.OutGain = (float)control.Value;
        }

        public override void OnParameterChanged( object sender, EventArgs e )
        {
            _delayTimeEdit.Value = Convert.ToDecimal( Parameter.DelayTime );
            _depthEdit.Value = Convert.ToDecimal( Parameter.Depth );
            _rateEdit.Value = Convert.ToDecimal( Parameter.Rate );
            _feedbackEdit.Value = Convert.ToDecimal( Parameter.Feedback );
            _outGainEdit.Value = Convert.ToDecimal( Parameter.OutGain );

            base.OnParameterChanged( sender, e );
        }

        protected override void Dispose( bool disposing )
        {
            // components is disposed only on an explicit Dispose call, not when disposing is
            // false.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        ///  デザイナのサポートに必要なメソッドです。
        /// このメソッドの内容をコードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label _delayTimeLabel;
            System.Windows.Forms.Label _depthLabel;
            System.Windows.Forms.Label _rateLabel;
            System.Windows.Forms.Label _feedbackLabel;
            System.Windows.Forms.Label _outGainLabel;

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( EffectChorusPrameterControl ) );
            this._delayTimeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._depthEdit     = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._rateEdit      = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._outGainEdit   = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._feedbackEdit  = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _delayTimeLabel     = new System.Windows.Forms.Label();
            _depthLabel         = new System.Windows.Forms.Label();
            _rateLabel          = new System.Windows.Forms.Label();
            _feedbackLabel      = new System.Windows.Forms.Label();
            _outGainLabel       = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _delayTimeLabel
            // 
            resources.ApplyResources( _delayTimeLabel, "_delayTimeLabel" );
            _delayTimeLabel.Name = "_delayTimeLabel";
            // 
            // _depthLabel
            // 
            resources.ApplyResources( _depthLabel, "_depthLabel" );
            _depthLabel.Name = "_depthLabel";
            // 
            // _rateLabel
            // 
            resources.ApplyResources( _rateLabel, "_rateLabel" );
            _rateLabel.Name = "_rateLabel";
            // 
            // _feedbackLabel
            // 
            resources.ApplyResources( _feedbackLabel, "_feedbackLabel" );
            _feedbackLabel.Name = "_feedbackLabel";
            // 
            // _outGainLabel
            // 
            resources.ApplyResources( _outGainLabel, "_outGainLabel" );
            _outGainLabel.Name = "_outGainLabel";
            // 
            // _delayTimeEdit
            // 
            resources.ApplyResources( this._delayTimeEdit, "_delayTimeEdit" );
            this._delayTimeEdit.DecimalPlaces = 2;
            this._delayTimeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.FloatingPoint;
            this._delayTimeEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._delayTimeEdit.LargeChange = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this._delayTimeEdit.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            131072});
            this._delayTimeEdit.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._delayTimeEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._delayTimeEdit.Name = "_delayTimeEdit";
            this._delayTimeEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._delayTimeEdit.TickFrequency = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._delayTimeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._delayTimeEdit.UpDownEditWidth = 90;
            this._delayTimeEdit.Value = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this._delayTimeEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler( this.OnDelayTimeValueChanged );
            // 
            // _depthEdit
            // 
            resources.ApplyResources( this._depthEdit, "_depthEdit" );
            this._depthEdit.DecimalPlaces = 2;
            this._depthEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.FloatingPoint;
            this._depthEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._depthEdit.LargeChange = new decimal(new int[] {
            50,
            0,
            0,
            131072});
            this._depthEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._depthEdit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._depthEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._depthEdit.Name = "_depthEdit";
            this._depthEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._depthEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._depthEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._depthEdit.UpDownEditWidth = 90;
            this._depthEdit.Value = new decimal(new int[] {
            50,
            0,
            0,
            131072});
            this._depthEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler( this.OnDepthValueChanged );
            // 
            // _rateEdit
            // 
            resources.ApplyResources( this._rateEdit, "_rateEdit" );
            this._rateEdit.DecimalPlaces = 2;
            this._rateEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.FloatingPoint;
            this._rateEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._rateEdit.LargeChange = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._rateEdit.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this._rateEdit.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._rateEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._rateEdit.Name = "_rateEdit";
            this._rateEdit.SmallChange = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._rateEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._rateEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._rateEdit.UpDownEditWidth = 90;
            this._rateEdit.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this._rateEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler( this.OnRateValueChanged );
            // 
            // _outGainEdit
            // 
            resources.ApplyResources( this._outGainEdit, "_outGainEdit" );
            this._outGainEdit.DecimalPlaces = 2;
            this._outGainEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.FloatingPoint;
            this._outGainEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._outGainEdit.LargeChange = new decimal(new int[] {
            50,
            0,
            0,
            131072});
            this._outGainEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._outGainEdit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._outGainEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._outGainEdit.Name = "_outGainEdit";
            this._outGainEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._outGainEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._outGainEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._outGainEdit.UpDownEditWidth = 90;
            this._outGainEdit.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this._outGainEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler( this.OnOutGainValueChanged );
            // 
            // _feedbackEdit
            // 
            resources.ApplyResources( this._feedbackEdit, "_feedbackEdit" );
            this._feedbackEdit.DecimalPlaces = 2;
            this._feedbackEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.FloatingPoint;
            this._feedbackEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._feedbackEdit.LargeChange = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._feedbackEdit.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            131072});
            this._feedbackEdit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._feedbackEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._feedbackEdit.Name = "_feedbackEdit";
            this._feedbackEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._feedbackEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._feedbackEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._feedbackEdit.UpDownEditWidth = 90;
            this._feedbackEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._feedbackEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler( this.OnFeedbackValueChanged );
            // 
            // $this
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( _outGainLabel );
            this.Controls.Add( _feedbackLabel );
            this.Controls.Add( _rateLabel );
            this.Controls.Add( _depthLabel );
            this.Controls.Add( _delayTimeLabel );
            this.Controls.Add( this._delayTimeEdit );
            this.Controls.Add( this._depthEdit );
            this.Controls.Add( this._rateEdit );
            this.Controls.Add( this._outGainEdit );
            this.Controls.Add( this._feedbackEdit );
            this.Name = "EffectChorusPrameterControl";
            this.ResumeLayout( false );
        }

        #endregion
    }
}
