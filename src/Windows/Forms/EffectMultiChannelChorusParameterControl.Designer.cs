using BraraTia.SoundFoundation.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms
{
  public class EffectMultiChannelChorusParameterControl : EffectParameterControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Creates a component.
    /// </summary>
    public EffectMultiChannelChorusParameterControl()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// キャスト済みのパラメータ オブジェクト。
    /// </summary>
    private Preview.MultiChannelChorusParameterCafe Parameter => base.Parameter as Preview.MultiChannelChorusParameterCafe;
    
    /// <summary>
    /// Handles a change of the delay time value.
    /// </summary>
    private void OnDelayTimeValueChanged(object sender, ValueChangedEventArgs e)
    {
      if (sender is NumericEdit numericEdit)
      {
        Parameter.DelayTime = (float)numericEdit.Value;
      }
    }

    private void OnDepthValueChanged(object sender, ValueChangedEventArgs e)
    {
      if (sender is NumericEdit numericEdit)
      {
        Parameter.Depth = (float)numericEdit.Value;
      }
    }

    private void OnRateValueChanged(object sender, ValueChangedEventArgs e)
    {
      if (sender is NumericEdit numericEdit)
      {
        Parameter.Rate = (float)numericEdit.Value;
      }
    }

    private void OnFeedbackValueChanged(object sender, ValueChangedEventArgs e)
    {
      if (sender is NumericEdit numericEdit)
      {
        Parameter.Feedback = (float)numericEdit.Value;
      }
    }

    private void OnOutGainValueChanged(object sender, ValueChangedEventArgs e)
    {
      if (sender is NumericEdit numericEdit)
      {
        Parameter.OutGain = (float)numericEdit.Value;
      }
    }

    public override void OnParameterChanged(object sender, System.EventArgs e)
    {
      numericEdit_DelayTime.Value = System.Convert.ToDecimal(Parameter.DelayTime);
      numericEdit_Depth.Value = System.Convert.ToDecimal(Parameter.Depth);
      numericEdit_Rate.Value = System.Convert.ToDecimal(Parameter.Rate);
      numericEdit_Feedback.Value = System.Convert.ToDecimal(Parameter.Feedback);
      numericEdit_OutGain.Value = System.Convert.ToDecimal(Parameter.OutGain);
      base.OnParameterChanged(sender, e);
    }


    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectMultiChannelChorusParameterControl));
      this.numericEdit_DelayTime = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
      this.numericEdit_Depth = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
      this.numericEdit_Rate = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
      this.numericEdit_Feedback = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
      this.numericEdit_OutGain = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
      System.Windows.Forms.Label label_DelayTime = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label_Depth = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label_Rate = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label_Feedback = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label_OutGain = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // label_DelayTime
      // 
      resources.ApplyResources(label_DelayTime, "label_DelayTime");
      label_DelayTime.Name = "label_DelayTime";
      // 
      // label_Depth
      // 
      resources.ApplyResources(label_Depth, "label_Depth");
      label_Depth.Name = "label_Depth";
      // 
      // label_Rate
      // 
      resources.ApplyResources(label_Rate, "label_Rate");
      label_Rate.Name = "label_Rate";
      // 
      // label_Feedback
      // 
      resources.ApplyResources(label_Feedback, "label_Feedback");
      label_Feedback.Name = "label_Feedback";
      // 
      // label_OutGain
      // 
      resources.ApplyResources(label_OutGain, "label_OutGain");
      label_OutGain.Name = "label_OutGain";
      // 
      // numericEdit_DelayTime
      // 
      resources.ApplyResources(this.numericEdit_DelayTime, "numericEdit_DelayTime");
      this.numericEdit_DelayTime.DecimalPlaces = 2;
      this.numericEdit_DelayTime.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.MinusOneToOne;
      this.numericEdit_DelayTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.numericEdit_DelayTime.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericEdit_DelayTime.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.numericEdit_DelayTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericEdit_DelayTime.Name = "numericEdit_DelayTime";
      this.numericEdit_DelayTime.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.numericEdit_DelayTime.TickFrequency = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.numericEdit_DelayTime.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
      this.numericEdit_DelayTime.UpDownEditWidth = 90;
      this.numericEdit_DelayTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numericEdit_DelayTime.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnDelayTimeValueChanged);
      // 
      // numericEdit_Depth
      // 
      resources.ApplyResources(this.numericEdit_Depth, "numericEdit_Depth");
      this.numericEdit_Depth.DecimalPlaces = 2;
      this.numericEdit_Depth.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.MinusOneToOne;
      this.numericEdit_Depth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.numericEdit_Depth.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericEdit_Depth.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericEdit_Depth.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.numericEdit_Depth.Name = "numericEdit_Depth";
      this.numericEdit_Depth.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.numericEdit_Depth.TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericEdit_Depth.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
      this.numericEdit_Depth.UpDownEditWidth = 90;
      this.numericEdit_Depth.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
      this.numericEdit_Depth.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnDepthValueChanged);
      // 
      // numericEdit_Rate
      // 
      resources.ApplyResources(this.numericEdit_Rate, "numericEdit_Rate");
      this.numericEdit_Rate.DecimalPlaces = 2;
      this.numericEdit_Rate.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.MinusOneToOne;
      this.numericEdit_Rate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.numericEdit_Rate.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericEdit_Rate.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.numericEdit_Rate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericEdit_Rate.Name = "numericEdit_Rate";
      this.numericEdit_Rate.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.numericEdit_Rate.TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericEdit_Rate.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
      this.numericEdit_Rate.UpDownEditWidth = 90;
      this.numericEdit_Rate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericEdit_Rate.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnRateValueChanged);
      // 
      // numericEdit_Feedback
      // 
      resources.ApplyResources(this.numericEdit_Feedback, "numericEdit_Feedback");
      this.numericEdit_Feedback.DecimalPlaces = 2;
      this.numericEdit_Feedback.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.MinusOneToOne;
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
      this.numericEdit_Feedback.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericEdit_Feedback.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.numericEdit_Feedback.Name = "numericEdit_Feedback";
      this.numericEdit_Feedback.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.numericEdit_Feedback.TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericEdit_Feedback.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
      this.numericEdit_Feedback.UpDownEditWidth = 90;
      this.numericEdit_Feedback.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.numericEdit_Feedback.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnFeedbackValueChanged);
      // 
      // numericEdit_OutGain
      // 
      resources.ApplyResources(this.numericEdit_OutGain, "numericEdit_OutGain");
      this.numericEdit_OutGain.DecimalPlaces = 2;
      this.numericEdit_OutGain.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.MinusOneToOne;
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
      this.numericEdit_OutGain.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericEdit_OutGain.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.numericEdit_OutGain.Name = "numericEdit_OutGain";
      this.numericEdit_OutGain.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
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
      // EffectMultiChannelChorusParameterControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(label_OutGain);
      this.Controls.Add(this.numericEdit_OutGain);
      this.Controls.Add(label_Feedback);
      this.Controls.Add(this.numericEdit_Feedback);
      this.Controls.Add(label_Rate);
      this.Controls.Add(this.numericEdit_Rate);
      this.Controls.Add(label_Depth);
      this.Controls.Add(this.numericEdit_Depth);
      this.Controls.Add(label_DelayTime);
      this.Controls.Add(this.numericEdit_DelayTime);
      this.Name = "EffectMultiChannelChorusParameterControl";
      this.ResumeLayout(false);

    }

    #endregion

    private NumericEdit numericEdit_DelayTime;
    private NumericEdit numericEdit_Depth;
    private NumericEdit numericEdit_Rate;
    private NumericEdit numericEdit_Feedback;
    private NumericEdit numericEdit_OutGain;
  }
}
