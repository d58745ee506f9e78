/*
 * A reverb effect editor panel that keeps a row of NumericEdit controls and a fused-mode combo box
 * in step with a ReverbHiParameterCafe. Each control's change handler writes its value into the
 * matching parameter property. OnParameterChanged does the reverse and copies every parameter
 * value back into the controls, then calls the base. The pre-delay edit's Maximum follows the
 * pre-delay maximum value, both at construction and on each refresh.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Resources;

#endregion

namespace BraraTia.SoundMaker.Windows.Forms
{
    public class EffectReverbHiPrameterControl : EffectParameterControl
    {
        private IContainer components;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit _earlyModeEdit;
        private System.Windows.Forms.ComboBox _fusedModeCombo;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit _preDelayTimeMaxEdit;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit _preDelayTimeEdit;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit _fusedTimeEdit;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit _colorationEdit;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit _dampingEdit;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit _crosstalkEdit;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit _earlyGainEdit;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit _fusedGainEdit;
        private BraraTia.SoundFoundation.Windows.Forms.NumericEdit _outGainEdit;

        public EffectReverbHiPrameterControl()
        {
            InitializeComponent();

            // The items are added in enum order. The selection handler casts SelectedIndex to
            // ToolSoundFusedMode, and OnParameterChanged casts the mode back to an index, so item
            // N must carry the enum value N.
            _fusedModeCombo.Items.AddRange(new Object[]
            {
                new FusedModeItem(MELRATRO.ProtocolSound.ToolSoundFusedMode.OldAxfx, MessageResource.Label_EffectFusedMode_OldAxfx),
                new FusedModeItem(MELRATRO.ProtocolSound.ToolSoundFusedMode.MetalTank, MessageResource.Label_EffectFusedMode_MetalTank),
                new FusedModeItem(MELRATRO.ProtocolSound.ToolSoundFusedMode.SmallRoom, MessageResource.Label_EffectFusedMode_SmallRoom),
                new FusedModeItem(MELRATRO.ProtocolSound.ToolSoundFusedMode.LargeRoom, MessageResource.Label_EffectFusedMode_LargeRoom),
                new FusedModeItem(MELRATRO.ProtocolSound.ToolSoundFusedMode.Hall, MessageResource.Label_EffectFusedMode_Hall),
                new FusedModeItem(MELRATRO.ProtocolSound.ToolSoundFusedMode.Cavernous, MessageResource.Label_EffectFusedMode_Cavernous)
            });
            // Selects the first item so the list shows a mode before any parameter has been
            // loaded.
            _fusedModeCombo.SelectedIndex = 0;

            // Ties the pre-delay limit to the designer's maximum value of 0.15 instead of its
            // designer Maximum of 1. The designer default of 0.02 still lies inside that range.
            _preDelayTimeEdit.Maximum = _preDelayTimeMaxEdit.Value;
        }

        #region properties

        /// <summary>
        /// Hides the base property with a typed view. The as cast yields null when the base holds
        /// another parameter type, and every handler below dereferences it.
        /// </summary>
        private new ReverbHiParameterCafe Parameter
        {
            get { return base.Parameter as ReverbHiParameterCafe; }
        }

        #endregion

        #region events

        private void OnEarlyModeValueChanged(object sender, ValueChangedEventArgs e)
        {
            var edit = sender as NumericEdit;
            // EarlyMode is an integer, so the decimal is truncated toward zero. The edit's range
            // is 5 to 40 in steps of 5, so whole values normally arrive.
            Parameter.EarlyMode = Decimal.ToInt32(edit.Value);
        }

        private void OnPreDelayTimeMaxValueChanged(object sender, ValueChangedEventArgs e)
        {
            var edit = sender as NumericEdit;
            Parameter.PreDelayTimeMax = (float)edit.Value;
        }

        private void OnPreDelayTimeValueChanged(object sender, ValueChangedEventArgs e)
        {
            var edit = sender as NumericEdit;
            Parameter.PreDelayTime = (float)edit.Value;
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on user selection, not when SelectedIndex is set in
        /// code, so refreshing in OnParameterChanged does not write back.
        /// </summary>
        private void OnFusedModeSelectionChangeCommitted(object sender, EventArgs e)
        {
            var combo = sender as ComboBox;
            // The index maps directly to an enum value and depends on the item order set in the
            // constructor.
            Parameter.FusedMode = (MELRATRO.ProtocolSound.ToolSoundFusedMode)combo.SelectedIndex;
        }

        private void OnFusedTimeValueChanged(object sender, ValueChangedEventArgs e)
        {
            var edit = sender as NumericEdit;
            Parameter.FusedTime = (float)edit.Value;
        }

        private void OnColorationValueChanged(object sender, ValueChangedEventArgs e)
        {
            var edit = sender as NumericEdit;
            Parameter.Coloration = (float)edit.Value;
        }

        private void OnDampingValueChanged(object sender, ValueChangedEventArgs e)
        {
            var edit = sender as NumericEdit;
            Parameter.Damping = (float)edit.Value;
        }

        private void OnCrosstalkValueChanged(object sender, ValueChangedEventArgs e)
        {
            var edit = sender as NumericEdit;
            Parameter.Crosstalk = (float)edit.Value;
        }

        private void OnEarlyGainValueChanged(object sender, ValueChangedEventArgs e)
        {
            var edit = sender as NumericEdit;
            Parameter.EarlyGain = (float)edit.Value;
        }

        private void OnFusedGainValueChanged(object sender, ValueChangedEventArgs e)
        {
            var edit = sender as NumericEdit;
            Parameter.FusedGain = (float)edit.Value;
        }

        private void OnOutGainValueChanged(object sender, ValueChangedEventArgs e)
        {
            var edit = sender as NumericEdit;
            Parameter.OutGain = (float)edit.Value;
        }

        /// <summary>
        /// Example: the pre-delay edit shows 0.10, and the parameter holds a maximum of 0.05 and a
        /// pre-delay of 0.03. The edit is first clamped to 0.05, its Maximum becomes 0.05, and then
        /// it takes 0.03.
        /// </summary>
        public override void OnParameterChanged(object sender, EventArgs e)
        {
            // Convert.ToDecimal on a float keeps at most seven significant digits, so the edit may
            // show a rounded form of the stored float.
            var preDelayTimeMax = Convert.ToDecimal(Parameter.PreDelayTimeMax);
            // The clamp below writes into the parameter, so its own pre-delay is read first.
            var preDelayTime = Convert.ToDecimal(Parameter.PreDelayTime);
            // Clamps the pre-delay value before lowering its Maximum below, so the edit never
            // holds a value above its own limit.
            if (_preDelayTimeEdit.Value > preDelayTimeMax)
            {
                _preDelayTimeEdit.Value = preDelayTimeMax;
            }

            _earlyModeEdit.Value = Parameter.EarlyMode;
            _preDelayTimeMaxEdit.Value = preDelayTimeMax;
            _preDelayTimeEdit.Maximum = preDelayTimeMax;
            // Set after Maximum, so the stored pre-delay is checked against the new maximum
            // rather than the old one.
            _preDelayTimeEdit.Value = preDelayTime;
            // A mode outside the six listed items makes SelectedIndex throw
            // ArgumentOutOfRangeException.
            _fusedModeCombo.SelectedIndex = (int)Parameter.FusedMode;
            _fusedTimeEdit.Value = Convert.ToDecimal(Parameter.FusedTime);
            _colorationEdit.Value = Convert.ToDecimal(Parameter.Coloration);
            _dampingEdit.Value = Convert.ToDecimal(Parameter.Damping);
            _crosstalkEdit.Value = Convert.ToDecimal(Parameter.Crosstalk);
            _earlyGainEdit.Value = Convert.ToDecimal(Parameter.EarlyGain);
            _fusedGainEdit.Value = Convert.ToDecimal(Parameter.FusedGain);
            _outGainEdit.Value = Convert.ToDecimal(Parameter.OutGain);

            // The base is called only after all controls hold the new values.
            base.OnParameterChanged(sender, e);
        }

        #endregion

        #region methods

        /// <summary>
        /// Releases the designer container's components along with the control itself.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initialize

        /// <summary>
        /// Designer-style layout with the default ranges: early mode 5 to 40, fused time 0 to 10 in
        /// 0.1 steps, and the remaining edits 0 to 1 in 0.01 steps. Labels are locals, owned only
        /// through Controls. Text and positions come from the resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EffectReverbHiPrameterControl));
            this._fusedModeCombo = new System.Windows.Forms.ComboBox();
            this._earlyModeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._preDelayTimeMaxEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._preDelayTimeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._fusedTimeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._colorationEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._dampingEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._crosstalkEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._earlyGainEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._fusedGainEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            this._outGainEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            System.Windows.Forms.Label _earlyModeLabel;
            System.Windows.Forms.Label _preDelayTimeMaxLabel;
            System.Windows.Forms.Label _preDelayTimeLabel;
            System.Windows.Forms.Label _fusedModeLabel;
            System.Windows.Forms.Label _fusedTimeLabel;
            System.Windows.Forms.Label _colorationLabel;
            System.Windows.Forms.Label _dampingLabel;
            System.Windows.Forms.Label _crosstalkLabel;
            System.Windows.Forms.Label _earlyGainLabel;
            System.Windows.Forms.Label _fusedGainLabel;
            System.Windows.Forms.Label _outGainLabel;
            this.SuspendLayout();
            // 
            // _earlyModeLabel
            // 
            _earlyModeLabel = new System.Windows.Forms.Label();
            resources.ApplyResources(_earlyModeLabel, "_earlyModeLabel");
            _earlyModeLabel.Name = "_earlyModeLabel";
            // 
            // _preDelayTimeMaxLabel
            // 
            _preDelayTimeMaxLabel = new System.Windows.Forms.Label();
            resources.ApplyResources(_preDelayTimeMaxLabel, "_preDelayTimeMaxLabel");
            _preDelayTimeMaxLabel.Name = "_preDelayTimeMaxLabel";
            // 
            // _preDelayTimeLabel
            // 
            _preDelayTimeLabel = new System.Windows.Forms.Label();
            resources.ApplyResources(_preDelayTimeLabel, "_preDelayTimeLabel");
            _preDelayTimeLabel.Name = "_preDelayTimeLabel";
            // 
            // _fusedModeLabel
            // 
            _fusedModeLabel = new System.Windows.Forms.Label();
            resources.ApplyResources(_fusedModeLabel, "_fusedModeLabel");
            _fusedModeLabel.Name = "_fusedModeLabel";
            // 
            // _fusedTimeLabel
            // 
            _fusedTimeLabel = new System.Windows.Forms.Label();
            resources.ApplyResources(_fusedTimeLabel, "_fusedTimeLabel");
            _fusedTimeLabel.Name = "_fusedTimeLabel";
            // 
            // _colorationLabel
            // 
            _colorationLabel = new System.Windows.Forms.Label();
            resources.ApplyResources(_colorationLabel, "_colorationLabel");
            _colorationLabel.Name = "_colorationLabel";
            // 
            // _dampingLabel
            // 
            _dampingLabel = new System.Windows.Forms.Label();
            resources.ApplyResources(_dampingLabel, "_dampingLabel");
            _dampingLabel.Name = "_dampingLabel";
            // 
            // _crosstalkLabel
            // 
            _crosstalkLabel = new System.Windows.Forms.Label();
            resources.ApplyResources(_crosstalkLabel, "_crosstalkLabel");
            _crosstalkLabel.Name = "_crosstalkLabel";
            // 
            // _earlyGainLabel
            // 
            _earlyGainLabel = new System.Windows.Forms.Label();
            resources.ApplyResources(_earlyGainLabel, "_earlyGainLabel");
            _earlyGainLabel.Name = "_earlyGainLabel";
            // 
            // _fusedGainLabel
            // 
            _fusedGainLabel = new System.Windows.Forms.Label();
            resources.ApplyResources(_fusedGainLabel, "_fusedGainLabel");
            _fusedGainLabel.Name = "_fusedGainLabel";
            // 
            // _outGainLabel
            // 
            _outGainLabel = new System.Windows.Forms.Label();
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
            this._earlyModeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Float;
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
            this._preDelayTimeMaxEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Float;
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
            this._preDelayTimeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Float;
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
            this._fusedTimeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Float;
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
            this._colorationEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Float;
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
            this._dampingEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Float;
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
            // _crosstalkEdit
            // 
            resources.ApplyResources(this._crosstalkEdit, "_crosstalkEdit");
            this._crosstalkEdit.DecimalPlaces = 2;
            this._crosstalkEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Float;
            this._crosstalkEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._crosstalkEdit.LargeChange = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._crosstalkEdit.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._crosstalkEdit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._crosstalkEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._crosstalkEdit.Name = "_crosstalkEdit";
            this._crosstalkEdit.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._crosstalkEdit.TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._crosstalkEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._crosstalkEdit.UpDownEditWidth = 90;
            this._crosstalkEdit.Value = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this._crosstalkEdit.ValueChanged += new BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventHandler(this.OnCrosstalkValueChanged);
            // 
            // _earlyGainEdit
            // 
            resources.ApplyResources(this._earlyGainEdit, "_earlyGainEdit");
            this._earlyGainEdit.DecimalPlaces = 2;
            this._earlyGainEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Float;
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
            this._fusedGainEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Float;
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
            this._outGainEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.Float;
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
            // EffectReverbHiPrameterControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_outGainLabel);
            this.Controls.Add(_fusedGainLabel);
            this.Controls.Add(_earlyGainLabel);
            this.Controls.Add(_crosstalkLabel);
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
            this.Controls.Add(this._crosstalkEdit);
            this.Controls.Add(this._earlyGainEdit);
            this.Controls.Add(this._fusedGainEdit);
            this.Controls.Add(this._outGainEdit);
            this.Name = "EffectReverbHiPrameterControl";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
