namespace BraraTia.SoundMaker.Windows.Forms
{
    partial class EffectMultiChannelReverbParameterControl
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label label_ReverbGain;
            System.Windows.Forms.Label label_LateGain;
            System.Windows.Forms.Label label_EarlyGain;
            System.Windows.Forms.Label label_Coloration;
            System.Windows.Forms.Label label_HfDecayRatio;
            System.Windows.Forms.Label label_DecayTime;
            System.Windows.Forms.Label label_PreDelayTime;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectMultiChannelReverbParameterControl));
            this.numericEdit_ReverbGain = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this.numericEdit_LateGain = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this.numericEdit_EarlyGain = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this.numericEdit_Coloration = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this.numericEdit_HfDecayRatio = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this.numericEdit_DecayTime = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this.numericEdit_PreDelayTime = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this.comboBox_LateMode = new System.Windows.Forms.ComboBox();
            this.label_LateMode = new System.Windows.Forms.Label();
            this.comboBox_EarlyMode = new System.Windows.Forms.ComboBox();
            this.label_EarlyMode = new System.Windows.Forms.Label();
            label_ReverbGain = new System.Windows.Forms.Label();
            label_LateGain = new System.Windows.Forms.Label();
            label_EarlyGain = new System.Windows.Forms.Label();
            label_Coloration = new System.Windows.Forms.Label();
            label_HfDecayRatio = new System.Windows.Forms.Label();
            label_DecayTime = new System.Windows.Forms.Label();
            label_PreDelayTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_ReverbGain
            // 
            resources.ApplyResources(label_ReverbGain, "label_ReverbGain");
            label_ReverbGain.Name = "label_ReverbGain";
            // 
            // label_LateGain
            // 
            resources.ApplyResources(label_LateGain, "label_LateGain");
            label_LateGain.Name = "label_LateGain";
            // 
            // label_EarlyGain
            // 
            resources.ApplyResources(label_EarlyGain, "label_EarlyGain");
            label_EarlyGain.Name = "label_EarlyGain";
            // 
            // label_Coloration
            // 
            resources.ApplyResources(label_Coloration, "label_Coloration");
            label_Coloration.Name = "label_Coloration";
            // 
            // label_HfDecayRatio
            // 
            resources.ApplyResources(label_HfDecayRatio, "label_HfDecayRatio");
            label_HfDecayRatio.Name = "label_HfDecayRatio";
            // 
            // label_DecayTime
            // 
            resources.ApplyResources(label_DecayTime, "label_DecayTime");
            label_DecayTime.Name = "label_DecayTime";
            // 
            // label_PreDelayTime
            // 
            resources.ApplyResources(label_PreDelayTime, "label_PreDelayTime");
            label_PreDelayTime.Name = "label_PreDelayTime";
            // 
            // numericEdit_ReverbGain
            // 
            resources.ApplyResources(this.numericEdit_ReverbGain, "numericEdit_ReverbGain");
            this.numericEdit_ReverbGain.DecimalPlaces = 2;
            this.numericEdit_ReverbGain.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Slider;
            this.numericEdit_ReverbGain.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_ReverbGain.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_ReverbGain.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_ReverbGain.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericEdit_ReverbGain.Name = "numericEdit_ReverbGain";
            this.numericEdit_ReverbGain.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_ReverbGain.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.numericEdit_ReverbGain.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.numericEdit_ReverbGain.UpDownEditWidth = 90;
            this.numericEdit_ReverbGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_ReverbGain.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnReverbGainValueChanged);
            // 
            // numericEdit_LateGain
            // 
            resources.ApplyResources(this.numericEdit_LateGain, "numericEdit_LateGain");
            this.numericEdit_LateGain.DecimalPlaces = 2;
            this.numericEdit_LateGain.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Slider;
            this.numericEdit_LateGain.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_LateGain.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_LateGain.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_LateGain.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericEdit_LateGain.Name = "numericEdit_LateGain";
            this.numericEdit_LateGain.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_LateGain.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.numericEdit_LateGain.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.numericEdit_LateGain.UpDownEditWidth = 90;
            this.numericEdit_LateGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_LateGain.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnLateGainValueChanged);
            // 
            // numericEdit_EarlyGain
            // 
            resources.ApplyResources(this.numericEdit_EarlyGain, "numericEdit_EarlyGain");
            this.numericEdit_EarlyGain.DecimalPlaces = 2;
            this.numericEdit_EarlyGain.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Slider;
            this.numericEdit_EarlyGain.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_EarlyGain.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_EarlyGain.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_EarlyGain.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericEdit_EarlyGain.Name = "numericEdit_EarlyGain";
            this.numericEdit_EarlyGain.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_EarlyGain.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.numericEdit_EarlyGain.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.numericEdit_EarlyGain.UpDownEditWidth = 90;
            this.numericEdit_EarlyGain.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericEdit_EarlyGain.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnEarlyGainValueChanged);
            // 
            // numericEdit_Coloration
            // 
            resources.ApplyResources(this.numericEdit_Coloration, "numericEdit_Coloration");
            this.numericEdit_Coloration.DecimalPlaces = 2;
            this.numericEdit_Coloration.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Slider;
            this.numericEdit_Coloration.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_Coloration.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_Coloration.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_Coloration.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericEdit_Coloration.Name = "numericEdit_Coloration";
            this.numericEdit_Coloration.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_Coloration.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.numericEdit_Coloration.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.numericEdit_Coloration.UpDownEditWidth = 90;
            this.numericEdit_Coloration.Value = new decimal(new int[] {
            6,
            0,
            0,
            65536});
            this.numericEdit_Coloration.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnColorationValueChanged);
            // 
            // numericEdit_HfDecayRatio
            // 
            resources.ApplyResources(this.numericEdit_HfDecayRatio, "numericEdit_HfDecayRatio");
            this.numericEdit_HfDecayRatio.DecimalPlaces = 2;
            this.numericEdit_HfDecayRatio.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Slider;
            this.numericEdit_HfDecayRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_HfDecayRatio.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_HfDecayRatio.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_HfDecayRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_HfDecayRatio.Name = "numericEdit_HfDecayRatio";
            this.numericEdit_HfDecayRatio.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_HfDecayRatio.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.numericEdit_HfDecayRatio.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.numericEdit_HfDecayRatio.UpDownEditWidth = 90;
            this.numericEdit_HfDecayRatio.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.numericEdit_HfDecayRatio.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnHfDecayRatioValueChanged);
            // 
            // numericEdit_DecayTime
            // 
            resources.ApplyResources(this.numericEdit_DecayTime, "numericEdit_DecayTime");
            this.numericEdit_DecayTime.DecimalPlaces = 2;
            this.numericEdit_DecayTime.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Slider;
            this.numericEdit_DecayTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_DecayTime.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_DecayTime.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericEdit_DecayTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_DecayTime.Name = "numericEdit_DecayTime";
            this.numericEdit_DecayTime.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_DecayTime.TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_DecayTime.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.numericEdit_DecayTime.UpDownEditWidth = 90;
            this.numericEdit_DecayTime.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericEdit_DecayTime.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnDecayTimeValueChanged);
            // 
            // numericEdit_PreDelayTime
            // 
            resources.ApplyResources(this.numericEdit_PreDelayTime, "numericEdit_PreDelayTime");
            this.numericEdit_PreDelayTime.DecimalPlaces = 2;
            this.numericEdit_PreDelayTime.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Slider;
            this.numericEdit_PreDelayTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_PreDelayTime.LargeChange = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.numericEdit_PreDelayTime.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericEdit_PreDelayTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericEdit_PreDelayTime.Name = "numericEdit_PreDelayTime";
            this.numericEdit_PreDelayTime.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_PreDelayTime.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericEdit_PreDelayTime.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.numericEdit_PreDelayTime.UpDownEditWidth = 90;
            this.numericEdit_PreDelayTime.Value = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            this.numericEdit_PreDelayTime.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnPreDelayTimeValueChanged);
            // 
            // comboBox_LateMode
            // 
            this.comboBox_LateMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LateMode.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_LateMode, "comboBox_LateMode");
            this.comboBox_LateMode.Name = "comboBox_LateMode";
            this.comboBox_LateMode.SelectionChangeCommitted += new System.EventHandler(this.OnLateModeValueChanged);
            // 
            // label_LateMode
            // 
            resources.ApplyResources(this.label_LateMode, "label_LateMode");
            this.label_LateMode.Name = "label_LateMode";
            // 
            // comboBox_EarlyMode
            // 
            this.comboBox_EarlyMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EarlyMode.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_EarlyMode, "comboBox_EarlyMode");
            this.comboBox_EarlyMode.Name = "comboBox_EarlyMode";
            this.comboBox_EarlyMode.SelectionChangeCommitted += new System.EventHandler(this.OnEarlyModeValueChanged);
            // 
            // label_EarlyMode
            // 
            resources.ApplyResources(this.label_EarlyMode, "label_EarlyMode");
            this.label_EarlyMode.Name = "label_EarlyMode";
            // 
            // EffectMultiChannelReverbParameterControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label_ReverbGain);
            this.Controls.Add(this.numericEdit_ReverbGain);
            this.Controls.Add(label_LateGain);
            this.Controls.Add(this.numericEdit_LateGain);
            this.Controls.Add(label_EarlyGain);
            this.Controls.Add(this.numericEdit_EarlyGain);
            this.Controls.Add(label_Coloration);
            this.Controls.Add(this.numericEdit_Coloration);
            this.Controls.Add(label_HfDecayRatio);
            this.Controls.Add(this.numericEdit_HfDecayRatio);
            this.Controls.Add(label_DecayTime);
            this.Controls.Add(this.numericEdit_DecayTime);
            this.Controls.Add(label_PreDelayTime);
            this.Controls.Add(this.numericEdit_PreDelayTime);
            this.Controls.Add(this.comboBox_LateMode);
            this.Controls.Add(this.label_LateMode);
            this.Controls.Add(this.comboBox_EarlyMode);
            this.Controls.Add(this.label_EarlyMode);
            this.Name = "EffectMultiChannelReverbParameterControl";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label_EarlyMode;
        private System.Windows.Forms.ComboBox comboBox_EarlyMode;
        private System.Windows.Forms.ComboBox comboBox_LateMode;
        private System.Windows.Forms.Label label_LateMode;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit numericEdit_PreDelayTime;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit numericEdit_DecayTime;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit numericEdit_HfDecayRatio;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit numericEdit_Coloration;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit numericEdit_EarlyGain;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit numericEdit_LateGain;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit numericEdit_ReverbGain;
    }
}
