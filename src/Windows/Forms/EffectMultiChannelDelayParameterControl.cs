/*
 * Edits the five settings of a multi-channel delay effect through trackbar-and-number editors laid
 * out in InitializeComponent. Each editor's ValueChanged handler casts the new decimal value to
 * float and writes it into the parameter object held by the base control. OnParameterChanged
 * copies the stored values back into the editors, then passes the event to the base class. Both
 * directions go through Parameter, so the base must hold a MultiChannelDelayParameterCafe first.
 */
using System.Drawing;
using System.Windows.Forms;

using BraraTia.SoundFoundation.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public class EffectMultiChannelDelayParameterControl : EffectParameterControl
    {
        #region コンストラクタ

        public EffectMultiChannelDelayParameterControl()
        {
            InitializeComponent();
        }

        private Preview.MultiChannelDelayParameterCafe Parameter
        {
            get
            {
                // The as cast yields null when the base holds another parameter type, and the
                // handlers below would then throw on member access.
                return base.Parameter as Preview.MultiChannelDelayParameterCafe;
            }
        }

        #endregion

        #region デザイナ イベント ハンドラ

        private void OnDelayValueChanged(object sender, ValueChangedEventArgs e)
        {
            NumericEdit numEdit = sender as NumericEdit;
            Parameter.Delay = (float)numEdit.Value;
        }

        private void OnFeedbackValueChanged(object sender, ValueChangedEventArgs e)
        {
            NumericEdit numEdit = sender as NumericEdit;
            Parameter.Feedback = (float)numEdit.Value;
        }

        private void OnOutGainValueChanged(object sender, ValueChangedEventArgs e)
        {
            NumericEdit numEdit = sender as NumericEdit;
            Parameter.OutGain = (float)numEdit.Value;
        }

        private void OnChannelSpreadValueChanged(object sender, ValueChangedEventArgs e)
        {
            NumericEdit numEdit = sender as NumericEdit;
            Parameter.ChannelSpread = (float)numEdit.Value;
        }

        private void OnLpfValueChanged(object sender, ValueChangedEventArgs e)
        {
            NumericEdit numEdit = sender as NumericEdit;
            Parameter.LPF = (float)numEdit.Value;
        }

        public override void OnParameterChanged(object sender, System.EventArgs e)
        {
            // All five editors are refreshed before the base handler runs last.
            numericEdit_Delay.Value = System.Convert.ToDecimal(Parameter.Delay);
            numericEdit_Feedback.Value = System.Convert.ToDecimal(Parameter.Feedback);
            numericEdit_OutGain.Value = System.Convert.ToDecimal(Parameter.OutGain);
            numericEdit_ChannelSpread.Value = System.Convert.ToDecimal(Parameter.ChannelSpread);
            numericEdit_LPF.Value = System.Convert.ToDecimal(Parameter.LPF);
            base.OnParameterChanged(sender, e);
        }

        #endregion

        // CS1591: "XML コメントがありません"警告を無視する
#pragma warning disable 1591

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.numericEdit_OutGain = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this.numericEdit_Feedback = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this.numericEdit_LPF = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this.numericEdit_ChannelSpread = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this.numericEdit_Delay = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            System.Windows.Forms.Label label_OutGain;
            System.Windows.Forms.Label label_Feedback;
            System.Windows.Forms.Label label_LPF;
            System.Windows.Forms.Label label_ChannelSpread;
            System.Windows.Forms.Label label_Delay;
            label_OutGain = new System.Windows.Forms.Label();
            label_Feedback = new System.Windows.Forms.Label();
            label_LPF = new System.Windows.Forms.Label();
            label_ChannelSpread = new System.Windows.Forms.Label();
            label_Delay = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_OutGain
            // 
            label_OutGain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_OutGain.Location = new System.Drawing.Point(3, 60);
            label_OutGain.Name = "label_OutGain";
            label_OutGain.Size = new System.Drawing.Size(109, 30);
            label_OutGain.TabIndex = 40;
            label_OutGain.Text = "Out Gain";
            label_OutGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Feedback
            // 
            label_Feedback.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_Feedback.Location = new System.Drawing.Point(3, 33);
            label_Feedback.Name = "label_Feedback";
            label_Feedback.Size = new System.Drawing.Size(109, 30);
            label_Feedback.TabIndex = 38;
            label_Feedback.Text = "Feedback";
            label_Feedback.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LPF
            // 
            label_LPF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_LPF.Location = new System.Drawing.Point(3, 120);
            label_LPF.Name = "label_LPF";
            label_LPF.Size = new System.Drawing.Size(109, 30);
            label_LPF.TabIndex = 36;
            label_LPF.Text = "LPF";
            label_LPF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ChannelSpread
            // 
            label_ChannelSpread.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_ChannelSpread.Location = new System.Drawing.Point(3, 90);
            label_ChannelSpread.Name = "label_ChannelSpread";
            label_ChannelSpread.Size = new System.Drawing.Size(109, 30);
            label_ChannelSpread.TabIndex = 34;
            label_ChannelSpread.Text = "Channel Spread";
            label_ChannelSpread.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Delay
            // 
            label_Delay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_Delay.Location = new System.Drawing.Point(3, 3);
            label_Delay.Name = "label_Delay";
            label_Delay.Size = new System.Drawing.Size(109, 30);
            label_Delay.TabIndex = 32;
            label_Delay.Text = "Delay";
            label_Delay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericEdit_OutGain
            // 
            this.numericEdit_OutGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericEdit_OutGain.DecimalPlaces = 2;
            this.numericEdit_OutGain.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.TrackbarAndEdit;
            this.numericEdit_OutGain.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_OutGain.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_OutGain.Location = new System.Drawing.Point(131, 60);
            this.numericEdit_OutGain.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_OutGain.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_OutGain.MinimumSize = new System.Drawing.Size(116, 23);
            this.numericEdit_OutGain.Name = "numericEdit_OutGain";
            this.numericEdit_OutGain.Size = new System.Drawing.Size(330, 30);
            this.numericEdit_OutGain.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_OutGain.TabIndex = 41;
            this.numericEdit_OutGain.TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_OutGain.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.numericEdit_OutGain.UpDownEditWidth = 90;
            this.numericEdit_OutGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_OutGain.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnOutGainValueChanged);
            // 
            // numericEdit_Feedback
            // 
            this.numericEdit_Feedback.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericEdit_Feedback.DecimalPlaces = 2;
            this.numericEdit_Feedback.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.TrackbarAndEdit;
            this.numericEdit_Feedback.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_Feedback.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_Feedback.Location = new System.Drawing.Point(131, 33);
            this.numericEdit_Feedback.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_Feedback.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_Feedback.MinimumSize = new System.Drawing.Size(116, 23);
            this.numericEdit_Feedback.Name = "numericEdit_Feedback";
            this.numericEdit_Feedback.Size = new System.Drawing.Size(330, 30);
            this.numericEdit_Feedback.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_Feedback.TabIndex = 39;
            this.numericEdit_Feedback.TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_Feedback.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.numericEdit_Feedback.UpDownEditWidth = 90;
            this.numericEdit_Feedback.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.numericEdit_Feedback.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnFeedbackValueChanged);
            // 
            // numericEdit_LPF
            // 
            this.numericEdit_LPF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericEdit_LPF.DecimalPlaces = 2;
            this.numericEdit_LPF.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.TrackbarAndEdit;
            this.numericEdit_LPF.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_LPF.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_LPF.Location = new System.Drawing.Point(131, 120);
            this.numericEdit_LPF.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_LPF.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_LPF.MinimumSize = new System.Drawing.Size(116, 23);
            this.numericEdit_LPF.Name = "numericEdit_LPF";
            this.numericEdit_LPF.Size = new System.Drawing.Size(330, 30);
            this.numericEdit_LPF.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_LPF.TabIndex = 37;
            this.numericEdit_LPF.TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_LPF.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.numericEdit_LPF.UpDownEditWidth = 90;
            this.numericEdit_LPF.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_LPF.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnLpfValueChanged);
            // 
            // numericEdit_ChannelSpread
            // 
            this.numericEdit_ChannelSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericEdit_ChannelSpread.DecimalPlaces = 2;
            this.numericEdit_ChannelSpread.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.TrackbarAndEdit;
            this.numericEdit_ChannelSpread.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_ChannelSpread.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_ChannelSpread.Location = new System.Drawing.Point(131, 90);
            this.numericEdit_ChannelSpread.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEdit_ChannelSpread.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_ChannelSpread.MinimumSize = new System.Drawing.Size(116, 23);
            this.numericEdit_ChannelSpread.Name = "numericEdit_ChannelSpread";
            this.numericEdit_ChannelSpread.Size = new System.Drawing.Size(330, 30);
            this.numericEdit_ChannelSpread.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_ChannelSpread.TabIndex = 35;
            this.numericEdit_ChannelSpread.TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_ChannelSpread.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.numericEdit_ChannelSpread.UpDownEditWidth = 90;
            this.numericEdit_ChannelSpread.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.numericEdit_ChannelSpread.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnChannelSpreadValueChanged);
            // 
            // numericEdit_Delay
            // 
            this.numericEdit_Delay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericEdit_Delay.DecimalPlaces = 2;
            this.numericEdit_Delay.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.TrackbarAndEdit;
            this.numericEdit_Delay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_Delay.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericEdit_Delay.Location = new System.Drawing.Point(131, 3);
            this.numericEdit_Delay.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericEdit_Delay.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.numericEdit_Delay.MinimumSize = new System.Drawing.Size(116, 23);
            this.numericEdit_Delay.Name = "numericEdit_Delay";
            this.numericEdit_Delay.Size = new System.Drawing.Size(330, 30);
            this.numericEdit_Delay.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericEdit_Delay.TabIndex = 33;
            this.numericEdit_Delay.TickFrequency = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericEdit_Delay.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.numericEdit_Delay.UpDownEditWidth = 90;
            this.numericEdit_Delay.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.numericEdit_Delay.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnDelayValueChanged);
            // 
            // EffectMultiChannelDelayParameterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label_OutGain);
            this.Controls.Add(this.numericEdit_OutGain);
            this.Controls.Add(label_Feedback);
            this.Controls.Add(this.numericEdit_Feedback);
            this.Controls.Add(label_LPF);
            this.Controls.Add(this.numericEdit_LPF);
            this.Controls.Add(label_ChannelSpread);
            this.Controls.Add(this.numericEdit_ChannelSpread);
            this.Controls.Add(label_Delay);
            this.Controls.Add(this.numericEdit_Delay);
            this.Name = "EffectMultiChannelDelayParameterControl";
            this.Size = new System.Drawing.Size(464, 167);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Out gain, feedback, LPF and channel spread editors share a range of 0.1 to 1 in steps of
        /// 0.01. In the designer's decimal arrays a last element of 65536 means scale 1 and 131072
        /// means scale 2, so {1,0,0,131072} is 0.01.
        /// </summary>
        private NumericEdit numericEdit_OutGain;
        private NumericEdit numericEdit_Feedback;
        private NumericEdit numericEdit_LPF;
        private NumericEdit numericEdit_ChannelSpread;
        /// <summary>
        /// Only the delay editor spans 0 to 2000, starting at 160 with ticks every 100.
        /// </summary>
        private NumericEdit numericEdit_Delay;

        #endregion

        #endregion
    }
}
