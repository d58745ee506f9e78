using System.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms
{
    partial class EffectDelayPrameterControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows.Forms フォーム デザイナに必要なメソッドです。
        /// このメソッドの内容は変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label _maxDelayTimeLabel;
            System.Windows.Forms.Label _delayTimeLabel;
            System.Windows.Forms.Label _feedbackLabel;
            System.Windows.Forms.Label _outGainLabel;
            System.Windows.Forms.Label _lpfLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectDelayPrameterControl));
            this._maxDelayTimeEdit = new SoundFoundation.Windows.Forms.NumericEdit();
            this._delayTimeEdit = new SoundFoundation.Windows.Forms.NumericEdit();
            this._feedbackEdit = new SoundFoundation.Windows.Forms.NumericEdit();
            this._lpfEdit = new SoundFoundation.Windows.Forms.NumericEdit();
            this._outGainEdit = new SoundFoundation.Windows.Forms.NumericEdit();
            _maxDelayTimeLabel = new Label();
            _delayTimeLabel = new Label();
            _feedbackLabel = new Label();
            _outGainLabel = new Label();
            _lpfLabel = new Label();
            this.SuspendLayout();
            // 
            // _maxDelayTimeLabel
            // 
            resources.ApplyResources(_maxDelayTimeLabel, "_maxDelayTimeLabel");
            _maxDelayTimeLabel.Name = "_maxDelayTimeLabel";
            // 
            // _delayTimeLabel
            // 
            resources.ApplyResources(_delayTimeLabel, "_delayTimeLabel");
            _delayTimeLabel.Name = "_delayTimeLabel";
            // 
            // _feedbackLabel
            // 
            resources.ApplyResources(_feedbackLabel, "_feedbackLabel");
            _feedbackLabel.Name = "_feedbackLabel";
            // 
            // _outGainLabel
            // 
            resources.ApplyResources(_outGainLabel, "_outGainLabel");
            _outGainLabel.Name = "_outGainLabel";
            // 
            // _lpfLabel
            // 
            resources.ApplyResources(_lpfLabel, "_lpfLabel");
            _lpfLabel.Name = "_lpfLabel";
            // 
            // _maxDelayTimeEdit
            // 
            resources.ApplyResources(this._maxDelayTimeEdit, "_maxDelayTimeEdit");
            this._maxDelayTimeEdit.DecimalPlaces = 2;
            this._maxDelayTimeEdit.EditMode = SoundFoundation.Windows.Forms.NumericEditMode.NormalMode;
            this._maxDelayTimeEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._maxDelayTimeEdit.LargeChange = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._maxDelayTimeEdit.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this._maxDelayTimeEdit.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            131072});
            this._maxDelayTimeEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._maxDelayTimeEdit.Name = "_maxDelayTimeEdit";
            this._maxDelayTimeEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._maxDelayTimeEdit.TickFrequency = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this._maxDelayTimeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._maxDelayTimeEdit.UpDownEditWidth = 90;
            this._maxDelayTimeEdit.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this._maxDelayTimeEdit.ValueChanged += new SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnMaxDelayTimeValueChanged);
            // 
            // _delayTimeEdit
            // 
            resources.ApplyResources(this._delayTimeEdit, "_delayTimeEdit");
            this._delayTimeEdit.DecimalPlaces = 2;
            this._delayTimeEdit.EditMode = SoundFoundation.Windows.Forms.NumericEditMode.NormalMode;
            this._delayTimeEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._delayTimeEdit.LargeChange = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._delayTimeEdit.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this._delayTimeEdit.Minimum = new decimal(new int[] {
            4,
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
            100,
            0,
            0,
            0});
            this._delayTimeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._delayTimeEdit.UpDownEditWidth = 90;
            this._delayTimeEdit.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this._delayTimeEdit.ValueChanged += new SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnDelayTimeValueChanged);
            // 
            // _feedbackEdit
            // 
            resources.ApplyResources(this._feedbackEdit, "_feedbackEdit");
            this._feedbackEdit.DecimalPlaces = 2;
            this._feedbackEdit.EditMode = SoundFoundation.Windows.Forms.NumericEditMode.NormalMode;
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
            40,
            0,
            0,
            131072});
            this._feedbackEdit.ValueChanged += new SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnFeedbackValueChanged);
            // 
            // _lpfEdit
            // 
            resources.ApplyResources(this._lpfEdit, "_lpfEdit");
            this._lpfEdit.DecimalPlaces = 2;
            this._lpfEdit.EditMode = SoundFoundation.Windows.Forms.NumericEditMode.NormalMode;
            this._lpfEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._lpfEdit.LargeChange = new decimal(new int[] {
            50,
            0,
            0,
            131072});
            this._lpfEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._lpfEdit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._lpfEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._lpfEdit.Name = "_lpfEdit";
            this._lpfEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._lpfEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._lpfEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._lpfEdit.UpDownEditWidth = 90;
            this._lpfEdit.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this._lpfEdit.ValueChanged += new SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnLPFValueChanged);
            // 
            // _outGainEdit
            // 
            resources.ApplyResources(this._outGainEdit, "_outGainEdit");
            this._outGainEdit.DecimalPlaces = 2;
            this._outGainEdit.EditMode = SoundFoundation.Windows.Forms.NumericEditMode.NormalMode;
            this._outGainEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._outGainEdit.LargeChange = new decimal(new int[] {
            10,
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
            this._outGainEdit.ValueChanged += new SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnOutGainValueChanged);
            // 
            // EffectDelayPrameterControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_lpfLabel);
            this.Controls.Add(_outGainLabel);
            this.Controls.Add(_feedbackLabel);
            this.Controls.Add(_delayTimeLabel);
            this.Controls.Add(_maxDelayTimeLabel);
            this.Controls.Add(this._maxDelayTimeEdit);
            this.Controls.Add(this._delayTimeEdit);
            this.Controls.Add(this._feedbackEdit);
            this.Controls.Add(this._lpfEdit);
            this.Controls.Add(this._outGainEdit);
            this.Name = "EffectDelayPrameterControl";
            this.ResumeLayout(false);

        }

        private SoundFoundation.Windows.Forms.NumericEdit _maxDelayTimeEdit;
        private SoundFoundation.Windows.Forms.NumericEdit _delayTimeEdit;
        private SoundFoundation.Windows.Forms.NumericEdit _feedbackEdit;
        private SoundFoundation.Windows.Forms.NumericEdit _lpfEdit;
        private SoundFoundation.Windows.Forms.NumericEdit _outGainEdit;
    }
}
