namespace BraraTia.SoundMaker.Windows.Forms
{
    partial class OptionDialogCafe
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定して下さい。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( OptionDialogCafe ) );
            System.Windows.Forms.Label label_OutputDevice = new System.Windows.Forms.Label();
            this.tabPage_Audio = new System.Windows.Forms.TabPage();
            this.audioOutputDeviceComboBox = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.GroupBox groupBox_MidiInput = new System.Windows.Forms.GroupBox();
            this.label_sequenceInput = new System.Windows.Forms.Label();
            this.midiSequencerInputDeviceListView = new System.Windows.Forms.ListView();
            this.columnHeader_Device = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.Label label_keyboardInput = new System.Windows.Forms.Label();
            this.midiKeyboardInputDeviceComboBox = new System.Windows.Forms.ComboBox();
            this.tabPage_MIDI = new System.Windows.Forms.TabPage();
            this.tabPage_SoundPlayer = new System.Windows.Forms.TabPage();
            this.groupBox_SoundPlayerPort = new System.Windows.Forms.GroupBox();
            this.numericUpDown_Port5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Port4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Port3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Port2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Port1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Port0 = new System.Windows.Forms.NumericUpDown();
            this.button_DefaultPort = new System.Windows.Forms.Button();
            this.label_Port5 = new System.Windows.Forms.Label();
            this.label_Port4 = new System.Windows.Forms.Label();
            this.label_Port3 = new System.Windows.Forms.Label();
            this.label_Port2 = new System.Windows.Forms.Label();
            this.label_Port1 = new System.Windows.Forms.Label();
            this.label_Port0 = new System.Windows.Forms.Label();
            this.soundPlayerDvdRootReferButton = new System.Windows.Forms.Button();
            this.soundPlayerDvdRootTextBox = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label label_SoundPlayerDvdRoot = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.optionTabCtrl.SuspendLayout();
            groupBox_MidiInput.SuspendLayout();
            this.tabPage_Audio.SuspendLayout();
            this.tabPage_MIDI.SuspendLayout();
            this.tabPage_SoundPlayer.SuspendLayout();
            this.groupBox_SoundPlayerPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port0)).BeginInit();
            this.SuspendLayout();
            // 
            // optionTabCtrl
            // 
            this.optionTabCtrl.Controls.Add( this.tabPage_Audio );
            this.optionTabCtrl.Controls.Add( this.tabPage_MIDI );
            this.optionTabCtrl.Controls.Add( this.tabPage_SoundPlayer );
            this.optionTabCtrl.Multiline = true;
            this.optionTabCtrl.Controls.SetChildIndex( this.tabPage_SoundPlayer, 0 );
            this.optionTabCtrl.Controls.SetChildIndex( this.tabPage_MIDI, 0 );
            this.optionTabCtrl.Controls.SetChildIndex( this.tabPage_Audio, 0 );
            // 
            // label_OutputDevice
            // 
            resources.ApplyResources( label_OutputDevice, "label_OutputDevice" );
            label_OutputDevice.Name = "label_OutputDevice";
            // 
            // groupBox_MidiInput
            // 
            resources.ApplyResources( groupBox_MidiInput, "groupBox_MidiInput" );
            groupBox_MidiInput.Controls.Add( this.label_sequenceInput );
            groupBox_MidiInput.Controls.Add( this.midiSequencerInputDeviceListView );
            groupBox_MidiInput.Controls.Add( label_keyboardInput );
            groupBox_MidiInput.Controls.Add( this.midiKeyboardInputDeviceComboBox );
            groupBox_MidiInput.Name = "groupBox_MidiInput";
            groupBox_MidiInput.TabStop = false;
            // 
            // label_sequenceInput
            // 
            resources.ApplyResources( this.label_sequenceInput, "label_sequenceInput" );
            this.label_sequenceInput.Name = "label_sequenceInput";
            // 
            // midiSequencerInputDeviceListView
            // 
            this.midiSequencerInputDeviceListView.CheckBoxes = true;
            this.midiSequencerInputDeviceListView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Device} );
            this.midiSequencerInputDeviceListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources( this.midiSequencerInputDeviceListView, "midiSequencerInputDeviceListView" );
            this.midiSequencerInputDeviceListView.MultiSelect = false;
            this.midiSequencerInputDeviceListView.Name = "midiSequencerInputDeviceListView";
            this.midiSequencerInputDeviceListView.OwnerDraw = true;
            this.midiSequencerInputDeviceListView.UseCompatibleStateImageBehavior = false;
            this.midiSequencerInputDeviceListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_Device
            // 
            resources.ApplyResources( this.columnHeader_Device, "columnHeader_Device" );
            // 
            // label_keyboardInput
            // 
            resources.ApplyResources( label_keyboardInput, "label_keyboardInput" );
            label_keyboardInput.Name = "label_keyboardInput";
            // 
            // midiKeyboardInputDeviceComboBox
            // 
            this.midiKeyboardInputDeviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.midiKeyboardInputDeviceComboBox.FormattingEnabled = true;
            resources.ApplyResources( this.midiKeyboardInputDeviceComboBox, "midiKeyboardInputDeviceComboBox" );
            this.midiKeyboardInputDeviceComboBox.Name = "midiKeyboardInputDeviceComboBox";
            this.midiKeyboardInputDeviceComboBox.SelectedIndexChanged += new System.EventHandler( this.OnMidiKeyboardInput_SelectedIndexChanged );
            // 
            // label_SoundPlayerDvdRoot
            // 
            resources.ApplyResources( label_SoundPlayerDvdRoot, "label_SoundPlayerDvdRoot" );
            label_SoundPlayerDvdRoot.Name = "label_SoundPlayerDvdRoot";
            // 
            // tabPage_Audio
            // 
            this.tabPage_Audio.Controls.Add( this.audioOutputDeviceComboBox );
            this.tabPage_Audio.Controls.Add( label_OutputDevice );
            resources.ApplyResources( this.tabPage_Audio, "tabPage_Audio" );
            this.tabPage_Audio.Name = "tabPage_Audio";
            this.tabPage_Audio.UseVisualStyleBackColor = true;
            // 
            // audioOutputDeviceComboBox
            // 
            this.audioOutputDeviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audioOutputDeviceComboBox.FormattingEnabled = true;
            resources.ApplyResources( this.audioOutputDeviceComboBox, "audioOutputDeviceComboBox" );
            this.audioOutputDeviceComboBox.Name = "audioOutputDeviceComboBox";
            // 
            // tabPage_MIDI
            // 
            this.tabPage_MIDI.Controls.Add( groupBox_MidiInput );
            resources.ApplyResources( this.tabPage_MIDI, "tabPage_MIDI" );
            this.tabPage_MIDI.Name = "tabPage_MIDI";
            this.tabPage_MIDI.UseVisualStyleBackColor = true;
            // 
            // tabPage_SoundPlayer
            // 
            this.tabPage_SoundPlayer.Controls.Add( this.groupBox_SoundPlayerPort );
            this.tabPage_SoundPlayer.Controls.Add( this.soundPlayerDvdRootReferButton );
            this.tabPage_SoundPlayer.Controls.Add( this.soundPlayerDvdRootTextBox );
            this.tabPage_SoundPlayer.Controls.Add( label_SoundPlayerDvdRoot );
            resources.ApplyResources( this.tabPage_SoundPlayer, "tabPage_SoundPlayer" );
            this.tabPage_SoundPlayer.Name = "tabPage_SoundPlayer";
            this.tabPage_SoundPlayer.UseVisualStyleBackColor = true;
            // 
            // groupBox_SoundPlayerPort
            // 
            this.groupBox_SoundPlayerPort.Controls.Add( this.numericUpDown_Port5 );
            this.groupBox_SoundPlayerPort.Controls.Add( this.numericUpDown_Port4 );
            this.groupBox_SoundPlayerPort.Controls.Add( this.numericUpDown_Port3 );
            this.groupBox_SoundPlayerPort.Controls.Add( this.numericUpDown_Port2 );
            this.groupBox_SoundPlayerPort.Controls.Add( this.numericUpDown_Port1 );
            this.groupBox_SoundPlayerPort.Controls.Add( this.numericUpDown_Port0 );
            this.groupBox_SoundPlayerPort.Controls.Add( this.button_DefaultPort );
            this.groupBox_SoundPlayerPort.Controls.Add( this.label_Port5 );
            this.groupBox_SoundPlayerPort.Controls.Add( this.label_Port4 );
            this.groupBox_SoundPlayerPort.Controls.Add( this.label_Port3 );
            this.groupBox_SoundPlayerPort.Controls.Add( this.label_Port2 );
            this.groupBox_SoundPlayerPort.Controls.Add( this.label_Port1 );
            this.groupBox_SoundPlayerPort.Controls.Add( this.label_Port0 );
            resources.ApplyResources( this.groupBox_SoundPlayerPort, "groupBox_SoundPlayerPort" );
            this.groupBox_SoundPlayerPort.Name = "groupBox_SoundPlayerPort";
            this.groupBox_SoundPlayerPort.TabStop = false;
            // 
            // numericUpDown_Port5
            // 
            resources.ApplyResources( this.numericUpDown_Port5, "numericUpDown_Port5" );
            this.numericUpDown_Port5.Maximum = new decimal( new int[] {
            65535,
            0,
            0,
            0} );
            this.numericUpDown_Port5.Name = "numericUpDown_Port5";
            // 
            // numericUpDown_Port4
            // 
            resources.ApplyResources( this.numericUpDown_Port4, "numericUpDown_Port4" );
            this.numericUpDown_Port4.Maximum = new decimal( new int[] {
            65535,
            0,
            0,
            0} );
            this.numericUpDown_Port4.Name = "numericUpDown_Port4";
            // 
            // numericUpDown_Port3
            // 
            resources.ApplyResources( this.numericUpDown_Port3, "numericUpDown_Port3" );
            this.numericUpDown_Port3.Maximum = new decimal( new int[] {
            65535,
            0,
            0,
            0} );
            this.numericUpDown_Port3.Name = "numericUpDown_Port3";
            // 
            // numericUpDown_Port2
            // 
            resources.ApplyResources( this.numericUpDown_Port2, "numericUpDown_Port2" );
            this.numericUpDown_Port2.Maximum = new decimal( new int[] {
            65535,
            0,
            0,
            0} );
            this.numericUpDown_Port2.Name = "numericUpDown_Port2";
            // 
            // numericUpDown_Port1
            // 
            resources.ApplyResources( this.numericUpDown_Port1, "numericUpDown_Port1" );
            this.numericUpDown_Port1.Maximum = new decimal( new int[] {
            65535,
            0,
            0,
            0} );
            this.numericUpDown_Port1.Name = "numericUpDown_Port1";
            // 
            // numericUpDown_Port0
            // 
            resources.ApplyResources( this.numericUpDown_Port0, "numericUpDown_Port0" );
            this.numericUpDown_Port0.Maximum = new decimal( new int[] {
            65535,
            0,
            0,
            0} );
            this.numericUpDown_Port0.Name = "numericUpDown_Port0";
            // 
            // button_DefaultPort
            // 
            resources.ApplyResources( this.button_DefaultPort, "button_DefaultPort");
            this.button_DefaultPort.Name = "button_DefaultPort";
            this.button_DefaultPort.UseVisualStyleBackColor = true;
            this.button_DefaultPort.Click += new System.EventHandler( this.OnClick_button_DefaultPort );
            // 
            // label_Port5
            // 
            resources.ApplyResources( this.label_Port5, "label_Port5");
            this.label_Port5.Name = "label_Port5";
            // 
            // label_Port4
            // 
            resources.ApplyResources( this.label_Port4, "label_Port4" );
            this.label_Port4.Name = "label_Port4";
            // 
            // label_Port3
            // 
            resources.ApplyResources( this.label_Port3, "label_Port3" );
            this.label_Port3.Name = "label_Port3";
            // 
            // label_Port2
            // 
            resources.ApplyResources( this.label_Port2, "label_Port2" );
            this.label_Port2.Name = "label_Port2";
            // 
            // label_Port1
            // 
            resources.ApplyResources( this.label_Port1, "label_Port1" );
            this.label_Port1.Name = "label_Port1";
            // 
            // label_Port0
            // 
            resources.ApplyResources( this.label_Port0, "label_Port0" );
            this.label_Port0.Name = "label_Port0";
            // 
            // soundPlayerDvdRootReferButton
            // 
            resources.ApplyResources( this.soundPlayerDvdRootReferButton, "soundPlayerDvdRootReferButton" );
            this.soundPlayerDvdRootReferButton.Name = "soundPlayerDvdRootReferButton";
            this.soundPlayerDvdRootReferButton.UseVisualStyleBackColor = true;
            this.soundPlayerDvdRootReferButton.Click += new System.EventHandler( this.OnSoundPlayerDvdRootReferClicked );
            // 
            // soundPlayerDvdRootTextBox
            // 
            resources.ApplyResources( this.soundPlayerDvdRootTextBox, "soundPlayerDvdRootTextBox" );
            this.soundPlayerDvdRootTextBox.Name = "soundPlayerDvdRootTextBox";
            this.soundPlayerDvdRootTextBox.TextChanged += new System.EventHandler( this.OnSoundPlayerDvdRootChanged );
            // 
            // OptionDialogCafe
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OptionDialogCafe";
            this.Controls.SetChildIndex( this.okButton, 0 );
            this.Controls.SetChildIndex( this.optionTabCtrl, 0 );
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.optionTabCtrl.ResumeLayout( false );
            groupBox_MidiInput.ResumeLayout( false );
            groupBox_MidiInput.PerformLayout();
            this.tabPage_Audio.ResumeLayout( false );
            this.tabPage_Audio.PerformLayout();
            this.tabPage_MIDI.ResumeLayout( false );
            this.tabPage_SoundPlayer.ResumeLayout( false );
            this.tabPage_SoundPlayer.PerformLayout();
            this.groupBox_SoundPlayerPort.ResumeLayout( false );
            this.groupBox_SoundPlayerPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port0)).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage_Audio;
        private System.Windows.Forms.ComboBox audioOutputDeviceComboBox;
        private System.Windows.Forms.TabPage tabPage_MIDI;
        private System.Windows.Forms.ComboBox midiKeyboardInputDeviceComboBox;
        private System.Windows.Forms.TabPage tabPage_SoundPlayer;
        private System.Windows.Forms.Button soundPlayerDvdRootReferButton;
        protected System.Windows.Forms.TextBox soundPlayerDvdRootTextBox;
        private System.Windows.Forms.ListView midiSequencerInputDeviceListView;
        private System.Windows.Forms.ColumnHeader columnHeader_Device;
        private System.Windows.Forms.GroupBox groupBox_SoundPlayerPort;
        private System.Windows.Forms.Label label_Port5;
        private System.Windows.Forms.Label label_Port4;
        private System.Windows.Forms.Label label_Port3;
        private System.Windows.Forms.Label label_Port2;
        private System.Windows.Forms.Label label_Port1;
        private System.Windows.Forms.Label label_Port0;
        private System.Windows.Forms.Button button_DefaultPort;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port5;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port4;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port3;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port2;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port1;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port0;
        private System.Windows.Forms.Label label_sequenceInput;
    }
}
