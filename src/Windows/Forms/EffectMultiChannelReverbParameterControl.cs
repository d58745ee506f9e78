/*
 * Binds two drop-down lists and seven slider editors to the multichannel reverb parameter held by
 * the base control. Each designer-wired handler copies one control's value into the matching
 * property. OnParameterChanged goes the other way and pushes every property back into the
 * controls. List positions and mode enums are converted by plain integer casts both ways, so the
 * order of items added in the constructor is what ties a label to a mode.
 */
namespace BraraTia.SoundMaker.Windows.Forms
{
    public partial class EffectMultiChannelReverbParameterControl : EffectParameterControl
    {
        /// <summary>
        /// InitializeComponent must run first because it creates the combo boxes that are filled
        /// below.
        /// </summary>
        public EffectMultiChannelReverbParameterControl()
        {
            InitializeComponent();

            // InitializeComponentを呼び出した後に配置する

            // 部屋の形状
            this.comboBox_EarlyMode.Items.AddRange(new System.Object[] {
                new EarlyModeItem(MELRATRO.ProtocolSound.ToolSoundEarlyMode.SmallRoom,
                BraraTia.SoundMaker.Resources.MessageResource.Label_EffectEarlyMode_SmallRoom),
                new EarlyModeItem(MELRATRO.ProtocolSound.ToolSoundEarlyMode.LargeRoom,
                BraraTia.SoundMaker.Resources.MessageResource.Label_EffectEarlyMode_LargeRoom),
                new EarlyModeItem(MELRATRO.ProtocolSound.ToolSoundEarlyMode.Hall,
                BraraTia.SoundMaker.Resources.MessageResource.Label_EffectEarlyMode_Hall),
                new EarlyModeItem(MELRATRO.ProtocolSound.ToolSoundEarlyMode.Cavern,
                BraraTia.SoundMaker.Resources.MessageResource.Label_EffectEarlyMode_Cavern),
                new EarlyModeItem(MELRATRO.ProtocolSound.ToolSoundEarlyMode.None,
                BraraTia.SoundMaker.Resources.MessageResource.Label_EffectEarlyMode_None)});
            // Index 0 is valid only because the items were just added; on an empty list this
            // throws ArgumentOutOfRangeException. Setting SelectedIndex from code raises no
            // SelectionChangeCommitted, so nothing is written to the parameter here.
            this.comboBox_EarlyMode.SelectedIndex = 0;

            // ディケイ
            this.comboBox_LateMode.Items.AddRange(new System.Object[] {
                new LateModeItem(MELRATRO.ProtocolSound.ToolSoundLateMode.Room,
                BraraTia.SoundMaker.Resources.MessageResource.Label_EffectLateMode_Room),
                new LateModeItem(MELRATRO.ProtocolSound.ToolSoundLateMode.Hall,
                BraraTia.SoundMaker.Resources.MessageResource.Label_EffectLateMode_Hall),
                new LateModeItem(MELRATRO.ProtocolSound.ToolSoundLateMode.MetalCorridor,
                BraraTia.SoundMaker.Resources.MessageResource.Label_EffectLateMode_MetalCorridor),
                new LateModeItem(MELRATRO.ProtocolSound.ToolSoundLateMode.Cavern,
                BraraTia.SoundMaker.Resources.MessageResource.Label_EffectLateMode_Cavern),
                new LateModeItem(MELRATRO.ProtocolSound.ToolSoundLateMode.Maximun,
                BraraTia.SoundMaker.Resources.MessageResource.Label_EffectLateMode_Maximun)});
            // Position n in this list is read and written as ToolSoundLateMode value n by the
            // casts below, so reordering these entries changes which mode each label selects.
            this.comboBox_LateMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Yields null when the base control holds no parameter or one of another type; the
        /// handlers and OnParameterChanged use it unchecked and would throw NullReferenceException
        /// then.
        /// </summary>
        private BraraTia.SoundMaker.Preview.MultiChannelReverbParameterCafe Parameter
        {
            get
            {
                return base.Parameter as BraraTia.SoundMaker.Preview.MultiChannelReverbParameterCafe;
            }
        }

        private void OnEarlyModeValueChanged(object sender,
            System.EventArgs e)
        {
            var comboBox = sender as System.Windows.Forms.ComboBox;
            // Uses the list position, not the item's EarlyMode property: picking the third entry
            // writes the enum whose underlying value is 2.
            Parameter.EarlyMode = (MELRATRO.ProtocolSound.ToolSoundEarlyMode)comboBox.SelectedIndex;
        }

        private void OnLateModeValueChanged(object sender,
            System.EventArgs e)
        {
            var comboBox = sender as System.Windows.Forms.ComboBox;
            Parameter.LateMode = (MELRATRO.ProtocolSound.ToolSoundLateMode)comboBox.SelectedIndex;
        }

        private void OnPreDelayTimeValueChanged(object sender,
            BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            var numericEdit = sender as
                BraraTia.SoundFoundation.Windows.Forms.NumericEdit;
            // The designer limits this editor to 0 to 100 with two decimals; a value of 0.02 is
            // stored as 0.02f, and the decimal-to-float cast may drop digits beyond float
            // precision.
            Parameter.PreDelayTime = (float)numericEdit.Value;
        }

        private void OnDecayTimeValueChanged(object sender,
            BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            var numericEdit = sender as
                BraraTia.SoundFoundation.Windows.Forms.NumericEdit;
            Parameter.DecayTime = (float)numericEdit.Value;
        }

        private void OnHfDecayRatioValueChanged(object sender,
            BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            var numericEdit = sender as
                BraraTia.SoundFoundation.Windows.Forms.NumericEdit;
            // This editor's minimum is 0.1, not 0, so the stored ratio stays within 0.1 to 1.
            Parameter.HfDecayRatio = (float)numericEdit.Value;
        }

        private void OnColorationValueChanged(object sender,
            BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            var numericEdit = sender as
                BraraTia.SoundFoundation.Windows.Forms.NumericEdit;
            Parameter.Coloration = (float)numericEdit.Value;
        }

        private void OnEarlyGainValueChanged(object sender,
            BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            var numericEdit = sender as
                BraraTia.SoundFoundation.Windows.Forms.NumericEdit;
            Parameter.EarlyGain = (float)numericEdit.Value;
        }

        private void OnLateGainValueChanged(object sender,
            BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            var numericEdit = sender as
                BraraTia.SoundFoundation.Windows.Forms.NumericEdit;
            Parameter.LateGain = (float)numericEdit.Value;
        }

        private void OnReverbGainValueChanged(object sender,
            BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            var numericEdit = sender as
                BraraTia.SoundFoundation.Windows.Forms.NumericEdit;
            // This gain and the two above share the range 0 to 1 in steps of 0.01.
            Parameter.ReverbGain = (float)numericEdit.Value;
        }

        /// <summary>
        /// Reverses the handlers by copying every property into its control. Each mode is cast to
        /// int to get a list position, so a mode value past the last entry makes SelectedIndex
        /// throw.
        /// </summary>
        public override void OnParameterChanged(object sender, System.EventArgs e)
        {
            // Setting SelectedIndex from code does not fire SelectionChangeCommitted, so these two
            // lines do not loop back into the mode handlers.
            this.comboBox_EarlyMode.SelectedIndex = (int)Parameter.EarlyMode;
            this.comboBox_LateMode.SelectedIndex = (int)Parameter.LateMode;
            this.numericEdit_PreDelayTime.Value
                = System.Convert.ToDecimal(Parameter.PreDelayTime);
            this.numericEdit_DecayTime.Value
                = System.Convert.ToDecimal(Parameter.DecayTime);
            this.numericEdit_HfDecayRatio.Value
                = System.Convert.ToDecimal(Parameter.HfDecayRatio);
            this.numericEdit_Coloration.Value
                = System.Convert.ToDecimal(Parameter.Coloration);
            this.numericEdit_EarlyGain.Value
                = System.Convert.ToDecimal(Parameter.EarlyGain);
            this.numericEdit_LateGain.Value
                = System.Convert.ToDecimal(Parameter.LateGain);
            this.numericEdit_ReverbGain.Value
                = System.Convert.ToDecimal(Parameter.ReverbGain);

            // The base handler runs only after both lists and all seven editors show the new
            // values.
            base.OnParameterChanged(sender, e);
        }
    }
}
