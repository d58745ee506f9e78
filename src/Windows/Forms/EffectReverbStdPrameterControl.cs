/*
 * Edits a standard reverb parameter object through a panel of numeric edits and a fused-mode
 * drop-down. User changes flow through the per-control handlers, each casting its sender and
 * writing one converted value into Parameter. OnParameterChanged works the other way: it copies
 * every parameter value back into the controls, then calls the base. The pre-delay pair is shared
 * by both directions, because the maximum edit bounds the pre-delay edit, so the bound is applied
 * before the pre-delay value is restored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Resources;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public class EffectReverbStdPrameterControl : EffectParameterControl
    {
        public EffectReverbStdPrameterControl()
            : base()
        {
            InitializeComponent();

            // Both the fused-mode handler and OnParameterChanged convert between SelectedIndex and
            // ToolSoundFusedMode by a plain integer cast, so the order of these items must follow
            // the enum's numbering; reordering them maps the combo to the wrong modes.
            _fusedModeCombo.Items.AddRange(
                new object[] { new FusedModeItem(ToolSoundFusedMode.Cafe_OldAxfx, MessageResource.Label_EffectFusedMode_OldAxfx),
                               new FusedModeItem(ToolSoundFusedMode.Cafe_MetalTank, MessageResource.Label_EffectFusedMode_MetalTank),
                               new FusedModeItem(ToolSoundFusedMode.Cafe_SmallRoom, MessageResource.Label_EffectFusedMode_SmallRoom),
                               new FusedModeItem(ToolSoundFusedMode.Cafe_LargeRoom, MessageResource.Label_EffectFusedMode_LargeRoom),
                               new FusedModeItem(ToolSoundFusedMode.Cafe_Hall, MessageResource.Label_EffectFusedMode_Hall),
                               new FusedModeItem(ToolSoundFusedMode.Cafe_Cavernous, MessageResource.Label_EffectFusedMode_Cavernous)});

            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so this
            // default is not written into Parameter, which may not be set yet.
            _fusedModeCombo.SelectedIndex = 0;

            // Binds the pre-delay bound to the maximum edit's designer default of 0.15 until
            // OnParameterChanged replaces it with the parameter's own maximum.
            _preDelayTimeEdit.Maximum = _preDelayTimeMaxEdit.Value;            
        }




        /// <summary>
        /// Null when the base parameter is not a ReverbStdParameterCafe; the handlers and
        /// OnParameterChanged dereference it without a check.
        /// </summary>
        private Preview.ReverbStdParameterCafe Parameter
        {
            get { return base.Parameter as Preview.ReverbStdParameterCafe; }
        }

        // ************************************************************************
        private void OnEarlyModeValueChanged(object sender, BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            NumericEdit edit = sender as NumericEdit;
            // decimal.ToInt32 truncates toward zero; the edit's 5 to 40 range with a step of 5
            // normally keeps the value whole.
            Parameter.EarlyMode = decimal.ToInt32(edit.Value);
        }

        // ************************************************************************
        private void OnPreDelayTimeMaxValueChanged(object sender, BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            NumericEdit edit = sender as NumericEdit;
            // Only the parameter changes here; the new maximum reaches _preDelayTimeEdit.Maximum
            // only through OnParameterChanged.
            Parameter.PreDelayTimeMax = (float)edit.Value;
        }

        // ************************************************************************
        private void OnPreDelayTimeValueChanged(object sender, BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            NumericEdit edit = sender as NumericEdit;
            Parameter.PreDelayTime = (float)edit.Value;
        }


        // ************************************************************************
        private void OnFusedModeSelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            
            // Only user picks land here, and the index is taken as the enum value directly.
            Parameter.FusedMode = (ToolSoundFusedMode)combo.SelectedIndex;
        }

        // ************************************************************************
        private void OnFusedTimeValueChanged(object sender, BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            NumericEdit edit = sender as NumericEdit;
            Parameter.FusedTime = (float)edit.Value;
        }

        // ************************************************************************
        private void OnColorationValueChanged(object sender, BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            NumericEdit edit = sender as NumericEdit;
            Parameter.Coloration = (float)edit.Value;
        }

        // ************************************************************************
        private void OnDampingValueChanged(object sender, BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            NumericEdit edit = sender as NumericEdit;
            Parameter.Damping = (float)edit.Value;
        }

        // ************************************************************************
        private void OnEarlyGainValueChanged(object sender, BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            NumericEdit edit = sender as NumericEdit;
            Parameter.EarlyGain = (float)edit.Value;
        }

        // ************************************************************************
        private void OnFusedGainValueChanged(object sender, BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            NumericEdit edit = sender as NumericEdit;
            Parameter.FusedGain = (float)edit.Value;
        }

        // ************************************************************************
        private void OnOutGainValueChanged(object sender, BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            NumericEdit edit = sender as NumericEdit;
            Parameter.OutGain = (float)edit.Value;
        }

        public override void OnParameterChanged(object sender, EventArgs e)
        {
            var preDelayTimeMax = Convert.ToDecimal(Parameter.PreDelayTimeMax);
            // The clamp below writes into the parameter, so its own pre-delay is read first.
            var preDelayTime = Convert.ToDecimal(Parameter.PreDelayTime);

            // Lowers the shown pre-delay to the new maximum before Maximum shrinks below, so the
            // edit never holds a value above its bound. Example: with the edit at 0.10 and a
            // parameter maximum of 0.05, the edit drops to 0.05, Maximum becomes 0.05, and then
            // the saved pre-delay is restored.
            if (_preDelayTimeEdit.Value > preDelayTimeMax)
            {
                _preDelayTimeEdit.Value = preDelayTimeMax;
            }

            _earlyModeEdit.Value = Parameter.EarlyMode;
            _preDelayTimeMaxEdit.Value = preDelayTimeMax;
            _preDelayTimeEdit.Maximum = preDelayTimeMax;

            // Restores the value read before the clamp, which now falls within the updated Maximum
            // whenever the stored pre-delay does not exceed the stored maximum.
            _preDelayTimeEdit.Value = preDelayTime;
            // Inverse of the fused-mode handler's cast; an enum value outside the six listed items
            // makes SelectedIndex throw ArgumentOutOfRangeException.
            _fusedModeCombo.SelectedIndex = (int)Parameter.FusedMode;
            _fusedTimeEdit.Value = Convert.ToDecimal(Parameter.FusedTime);
            _colorationEdit.Value = Convert.ToDecimal(Parameter.Coloration);
            _dampingEdit.Value = Convert.ToDecimal(Parameter.Damping);
            _earlyGainEdit.Value = Convert.ToDecimal(Parameter.EarlyGain);
            _fusedGainEdit.Value = Convert.ToDecimal(Parameter.FusedGain);
            _outGainEdit.Value = Convert.ToDecimal(Parameter.OutGain);

            // The base runs only after every control shows the new values.
            base.OnParameterChanged(sender, e);
        }

        // ************************************************************************
        #region IDisposable メンバ

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal and only if it exists;
            // the base is disposed either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        // ************************************************************************
        #region コンポーネントデザイナで生成されたコード

        /// <summary> 
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label _earlyModeLabel;
            System.Windows.Forms.Label _preDelayTimeMaxLabel;
            System.Windows.Forms.Label _preDelayTimeLabel;
            System.Windows.Forms.Label _fusedModeLabel;
            System.Windows.Forms.Label _fusedTimeLabel;
            System.Windows.Forms.Label _colorationLabel;
            System.Windows.Forms.Label _dampingLabel;
            System.Windows.Forms.Label _earlyGainLabel;
            System.Windows.Forms.Label _fusedGainLabel;
            System.Windows.Forms.Label _outGainLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectReverbStdPrameterControl));
            this._fusedModeCombo = new System.Windows.Forms.ComboBox();
            this._earlyModeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._preDelayTimeMaxEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._preDelayTimeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._fusedTimeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._colorationEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._dampingEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._earlyGainEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._fusedGainEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._outGainEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _earlyModeLabel = new System.Windows.Forms.Label();
            _preDelayTimeMaxLabel = new System.Windows.Forms.Label();
            _preDelayTimeLabel = new System.Windows.Forms.Label();
            _fusedModeLabel = new System.Windows.Forms.Label();
            _fusedTimeLabel = new System.Windows.Forms.Label();
            _colorationLabel = new System.Windows.Forms.Label();
            _dampingLabel = new System.Windows.Forms.Label();
            _earlyGainLabel = new System.Windows.Forms.Label();
            _fusedGainLabel = new System.Windows.Forms.Label();
            _outGainLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _earlyModeLabel
            // 
            resources.ApplyResources(_earlyModeLabel, "_earlyModeLabel");
            _earlyModeLabel.Name = "_earlyModeLabel";
            // 
            // _preDelayTimeMaxLabel
            // 
            resources.ApplyResources(_preDelayTimeMaxLabel, "_preDelayTimeMaxLabel");
            _preDelayTimeMaxLabel.Name = "_preDelayTimeMaxLabel";
            // 
            // _preDelayTimeLabel
            // 
            resources.ApplyResources(_preDelayTimeLabel, "_preDelayTimeLabel");
            _preDelayTimeLabel.Name = "_preDelayTimeLabel";
            // 
            // _fusedModeLabel
            // 
            resources.ApplyResources(_fusedModeLabel, "_fusedModeLabel");
            _fusedModeLabel.Name = "_fusedModeLabel";
            // 
            // _fusedTimeLabel
            // 
            resources.ApplyResources(_fusedTimeLabel, "_fusedTimeLabel");
            _fusedTimeLabel.Name = "_fusedTimeLabel";
            // 
            // _colorationLabel
            // 
            resources.ApplyResources(_colorationLabel, "_colorationLabel");
            _colorationLabel.Name = "_colorationLabel";
            // 
            // _dampingLabel
            // 
            resources.ApplyResources(_dampingLabel, "_dampingLabel");
            _dampingLabel.Name = "_dampingLabel";
            // 
            // _earlyGainLabel
            // 
            resources.ApplyResources(_earlyGainLabel, "_earlyGainLabel");
            _earlyGainLabel.Name = "_earlyGainLabel";
            // 
            // _fusedGainLabel
            // 
            resources.ApplyResources(_fusedGainLabel, "_fusedGainLabel");
            _fusedGainLabel.Name = "_fusedGainLabel";
            // 
            // _outGainLabel
            // 
            resources.ApplyResources(_outGainLabel, "_outGainLabel");
            _outGainLabel.Name = "_outGainLabel";
            // 
            // _fusedModeCombo
            // 
            this._fusedModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._fusedModeCombo.FormattingEnabled = true;
            resources.ApplyResources(this._fusedModeCombo, "_fusedModeCombo");
            this._fusedModeCombo.Name = "_fusedModeCombo";
            this._fusedModeCombo.SelectionChangeCommitted += new System.EventHandler(this.OnFusedModeSelectionChangeCommitted);
            // 
            // _earlyModeEdit
            // 
            resources.ApplyResources(this._earlyModeEdit, "_earlyModeEdit");
            this._earlyModeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.EditBox;
            this._earlyModeEdit.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._earlyModeEdit.LargeChange = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._earlyModeEdit.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this._earlyModeEdit.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._earlyModeEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._earlyModeEdit.Name = "_earlyModeEdit";
            this._earlyModeEdit.SmallChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._earlyModeEdit.TickFrequency = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._earlyModeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._earlyModeEdit.UpDownEditWidth = 90;
            this._earlyModeEdit.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this._earlyModeEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnEarlyModeValueChanged);
            // 
            // _preDelayTimeMaxEdit
            // 
            resources.ApplyResources(this._preDelayTimeMaxEdit, "_preDelayTimeMaxEdit");
            this._preDelayTimeMaxEdit.DecimalPlaces = 2;
            this._preDelayTimeMaxEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.EditBox;
            this._preDelayTimeMaxEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._preDelayTimeMaxEdit.LargeChange = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._preDelayTimeMaxEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._preDelayTimeMaxEdit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._preDelayTimeMaxEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._preDelayTimeMaxEdit.Name = "_preDelayTimeMaxEdit";
            this._preDelayTimeMaxEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._preDelayTimeMaxEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._preDelayTimeMaxEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._preDelayTimeMaxEdit.UpDownEditWidth = 90;
            this._preDelayTimeMaxEdit.Value = new decimal(new int[] {
            15,
            0,
            0,
            131072});
            this._preDelayTimeMaxEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnPreDelayTimeMaxValueChanged);
            // 
            // _preDelayTimeEdit
            // 
            resources.ApplyResources(this._preDelayTimeEdit, "_preDelayTimeEdit");
            this._preDelayTimeEdit.DecimalPlaces = 2;
            this._preDelayTimeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.EditBox;
            this._preDelayTimeEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._preDelayTimeEdit.LargeChange = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._preDelayTimeEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._preDelayTimeEdit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._preDelayTimeEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._preDelayTimeEdit.Name = "_preDelayTimeEdit";
            this._preDelayTimeEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._preDelayTimeEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._preDelayTimeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._preDelayTimeEdit.UpDownEditWidth = 90;
            this._preDelayTimeEdit.Value = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            this._preDelayTimeEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnPreDelayTimeValueChanged);
            // 
            // _fusedTimeEdit
            // 
            resources.ApplyResources(this._fusedTimeEdit, "_fusedTimeEdit");
            this._fusedTimeEdit.DecimalPlaces = 2;
            this._fusedTimeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.EditBox;
            this._fusedTimeEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._fusedTimeEdit.LargeChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._fusedTimeEdit.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._fusedTimeEdit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._fusedTimeEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._fusedTimeEdit.Name = "_fusedTimeEdit";
            this._fusedTimeEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._fusedTimeEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this._fusedTimeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._fusedTimeEdit.UpDownEditWidth = 90;
            this._fusedTimeEdit.Value = new decimal(new int[] {
            30,
            0,
            0,
            65536});
            this._fusedTimeEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnFusedTimeValueChanged);
            // 
            // _colorationEdit
            // 
            resources.ApplyResources(this._colorationEdit, "_colorationEdit");
            this._colorationEdit.DecimalPlaces = 2;
            this._colorationEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.EditBox;
            this._colorationEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._colorationEdit.LargeChange = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._colorationEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._colorationEdit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._colorationEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._colorationEdit.Name = "_colorationEdit";
            this._colorationEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._colorationEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._colorationEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._colorationEdit.UpDownEditWidth = 90;
            this._colorationEdit.Value = new decimal(new int[] {
            60,
            0,
            0,
            131072});
            this._colorationEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnColorationValueChanged);
            // 
            // _dampingEdit
            // 
            resources.ApplyResources(this._dampingEdit, "_dampingEdit");
            this._dampingEdit.DecimalPlaces = 2;
            this._dampingEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.EditBox;
            this._dampingEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._dampingEdit.LargeChange = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._dampingEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._dampingEdit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._dampingEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._dampingEdit.Name = "_dampingEdit";
            this._dampingEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._dampingEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._dampingEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._dampingEdit.UpDownEditWidth = 90;
            this._dampingEdit.Value = new decimal(new int[] {
            40,
            0,
            0,
            131072});
            this._dampingEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnDampingValueChanged);
            // 
            // _earlyGainEdit
            // 
            resources.ApplyResources(this._earlyGainEdit, "_earlyGainEdit");
            this._earlyGainEdit.DecimalPlaces = 2;
            this._earlyGainEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.EditBox;
            this._earlyGainEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._earlyGainEdit.LargeChange = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._earlyGainEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._earlyGainEdit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._earlyGainEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._earlyGainEdit.Name = "_earlyGainEdit";
            this._earlyGainEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._earlyGainEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._earlyGainEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._earlyGainEdit.UpDownEditWidth = 90;
            this._earlyGainEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._earlyGainEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnEarlyGainValueChanged);
            // 
            // _fusedGainEdit
            // 
            resources.ApplyResources(this._fusedGainEdit, "_fusedGainEdit");
            this._fusedGainEdit.DecimalPlaces = 2;
            this._fusedGainEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.EditBox;
            this._fusedGainEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._fusedGainEdit.LargeChange = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._fusedGainEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._fusedGainEdit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._fusedGainEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._fusedGainEdit.Name = "_fusedGainEdit";
            this._fusedGainEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._fusedGainEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._fusedGainEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._fusedGainEdit.UpDownEditWidth = 90;
            this._fusedGainEdit.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this._fusedGainEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnFusedGainValueChanged);
            // 
            // _outGainEdit
            // 
            resources.ApplyResources(this._outGainEdit, "_outGainEdit");
            this._outGainEdit.DecimalPlaces = 2;
            this._outGainEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.EditBox;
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
            this._outGainEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnOutGainValueChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_outGainLabel);
            this.Controls.Add(_fusedGainLabel);
            this.Controls.Add(_earlyGainLabel);
            this.Controls.Add(_dampingLabel);
            this.Controls.Add(_colorationLabel);
            this.Controls.Add(_fusedTimeLabel);
            this.Controls.Add(_fusedModeLabel);
            this.Controls.Add(_preDelayTimeLabel);
            this.Controls.Add(_preDelayTimeMaxLabel);
            this.Controls.Add(_earlyModeLabel);
            this.Controls.Add(this._earlyModeEdit);
            this.Controls.Add(this._preDelayTimeMaxEdit);
            this.Controls.Add(this._preDelayTimeEdit);
            this.Controls.Add(this._fusedModeCombo);
            this.Controls.Add(this._fusedTimeEdit);
            this.Controls.Add(this._colorationEdit);
            this.Controls.Add(this._dampingEdit);
            this.Controls.Add(this._earlyGainEdit);
            this.Controls.Add(this._fusedGainEdit);
            this.Controls.Add(this._outGainEdit);
            this.Name = "EffectReverbStdPrameterControl";
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        private NumericEdit _earlyModeEdit;
        private ComboBox _fusedModeCombo;
        /// <summary>
        /// Holds the upper bound that the constructor and OnParameterChanged copy into
        /// _preDelayTimeEdit.Maximum.
        /// </summary>
        private NumericEdit _preDelayTimeMaxEdit;
        private NumericEdit _preDelayTimeEdit;
        private NumericEdit _fusedTimeEdit;
        private NumericEdit _colorationEdit;
        private NumericEdit _dampingEdit;
        private NumericEdit _earlyGainEdit;
        private NumericEdit _fusedGainEdit;
        private NumericEdit _outGainEdit;
    }
}
