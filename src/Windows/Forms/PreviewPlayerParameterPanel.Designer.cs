#pragma warning disable 1591

namespace BraraTia.SoundMaker.Windows.Forms
{
    partial class PreviewPlayerParameterPanel
    {
        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewPlayerParameterPanel));
            mainPanReset = new System.Windows.Forms.Button();
            _drcPanReset = new System.Windows.Forms.Button();
            mainPanEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _drcPanEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _biquadTypeCombo = new System.Windows.Forms.ComboBox();
            _startOffsetTimeReset = new System.Windows.Forms.Button();
            _biquadValueReset = new System.Windows.Forms.Button();
            _lpfFrequencyReset = new System.Windows.Forms.Button();
            mainSurroundPanReset = new System.Windows.Forms.Button();
            _biquadTypeReset = new System.Windows.Forms.Button();
            drcSurroundPanReset = new System.Windows.Forms.Button();
            _surroundPanReset = new System.Windows.Forms.Button();
            _panReset = new System.Windows.Forms.Button();
            _pitchReset = new System.Windows.Forms.Button();
            _volumeReset = new System.Windows.Forms.Button();
            _startOffsetTimeUnitButton = new System.Windows.Forms.Button();
            _volumeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _pitchEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            mainSurroundPanEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _panEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            drcSurroundPanEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _surroundPanEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _startOffsetTimeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _biquadValueEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _lpfFrequencyEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _remote4OutReset = new System.Windows.Forms.Button();
            _remote3OutReset = new System.Windows.Forms.Button();
            _remote2OutReset = new System.Windows.Forms.Button();
            drcOutReset = new System.Windows.Forms.Button();
            _remote1OutReset = new System.Windows.Forms.Button();
            _mainOutReset = new System.Windows.Forms.Button();
            _remote4VolumeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _remote3VolumeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _remote2VolumeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            drcVolumeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _remote1VolumeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _mainVolumeEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _mainOutEnabledCheck = new System.Windows.Forms.CheckBox();
            _remote4OutEnabledCheck = new System.Windows.Forms.CheckBox();
            _remote3OutEnabledCheck = new System.Windows.Forms.CheckBox();
            _remote2OutEnabledCheck = new System.Windows.Forms.CheckBox();
            drcOutEnabledCheck = new System.Windows.Forms.CheckBox();
            _remote1OutEnabledCheck = new System.Windows.Forms.CheckBox();
            drcEffectAuxCSendReset = new System.Windows.Forms.Button();
            mainEffectAuxCSendReset = new System.Windows.Forms.Button();
            _effectAuxCSendReset = new System.Windows.Forms.Button();
            drcEffectAuxBSendReset = new System.Windows.Forms.Button();
            mainEffectAuxBSendReset = new System.Windows.Forms.Button();
            _effectAuxBSendReset = new System.Windows.Forms.Button();
            drcEffectAuxASendReset = new System.Windows.Forms.Button();
            mainEffectAuxASendReset = new System.Windows.Forms.Button();
            _effectAuxASendReset = new System.Windows.Forms.Button();
            drcMainSendReset = new System.Windows.Forms.Button();
            mainMainSendReset = new System.Windows.Forms.Button();
            _mainSendReset = new System.Windows.Forms.Button();
            drcEffectAuxCSendEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            mainEffectAuxCSendEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _effectAuxCSendEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            drcEffectAuxBSendEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            mainEffectAuxBSendEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _effectAuxBSendEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            drcEffectAuxASendEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            mainEffectAuxASendEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _effectAuxASendEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            drcMainSendEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            mainMainSendEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _mainSendEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _pageFade = new System.Windows.Forms.TabPage();
            _pauseFadeFramesReset = new System.Windows.Forms.Button();
            _fadeOutFramesReset = new System.Windows.Forms.Button();
            _fadeInFramesReset = new System.Windows.Forms.Button();
            _fadeInFramesEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _fadeOutFramesEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _pauseFadeFramesEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            _labelTarget = new BraraTia.SoundMaker.Framework.Windows.Forms.ViewTitleBar();
            _categoryTab = new System.Windows.Forms.TabControl();
            _pageTrack = new System.Windows.Forms.TabPage();
            track_C_Button = new System.Windows.Forms.Button();
            track_S_Button = new System.Windows.Forms.Button();
            track_M_Button = new System.Windows.Forms.Button();
            track_AllResetButton = new System.Windows.Forms.Button();
            track_C_ResetButton = new System.Windows.Forms.Button();
            track_S_ResetButton = new System.Windows.Forms.Button();
            track_M_ResetButton = new System.Windows.Forms.Button();
            track15_R_Button = new System.Windows.Forms.Button();
            track15_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track15_Label = new System.Windows.Forms.Label();
            track15_C_CheckBox = new System.Windows.Forms.CheckBox();
            track15_S_CheckBox = new System.Windows.Forms.CheckBox();
            track15_M_CheckBox = new System.Windows.Forms.CheckBox();
            track14_R_Button = new System.Windows.Forms.Button();
            track14_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track14_Label = new System.Windows.Forms.Label();
            track14_C_CheckBox = new System.Windows.Forms.CheckBox();
            track14_S_CheckBox = new System.Windows.Forms.CheckBox();
            track14_M_CheckBox = new System.Windows.Forms.CheckBox();
            track13_R_Button = new System.Windows.Forms.Button();
            track13_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track13_Label = new System.Windows.Forms.Label();
            track13_C_CheckBox = new System.Windows.Forms.CheckBox();
            track13_S_CheckBox = new System.Windows.Forms.CheckBox();
            track13_M_CheckBox = new System.Windows.Forms.CheckBox();
            track12_R_Button = new System.Windows.Forms.Button();
            track12_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track12_Label = new System.Windows.Forms.Label();
            track12_C_CheckBox = new System.Windows.Forms.CheckBox();
            track12_S_CheckBox = new System.Windows.Forms.CheckBox();
            track12_M_CheckBox = new System.Windows.Forms.CheckBox();
            track11_R_Button = new System.Windows.Forms.Button();
            track11_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track11_Label = new System.Windows.Forms.Label();
            track11_C_CheckBox = new System.Windows.Forms.CheckBox();
            track11_S_CheckBox = new System.Windows.Forms.CheckBox();
            track11_M_CheckBox = new System.Windows.Forms.CheckBox();
            track10_R_Button = new System.Windows.Forms.Button();
            track10_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track10_Label = new System.Windows.Forms.Label();
            track10_C_CheckBox = new System.Windows.Forms.CheckBox();
            track10_S_CheckBox = new System.Windows.Forms.CheckBox();
            track10_M_CheckBox = new System.Windows.Forms.CheckBox();
            track09_R_Button = new System.Windows.Forms.Button();
            track09_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track09_Label = new System.Windows.Forms.Label();
            track09_C_CheckBox = new System.Windows.Forms.CheckBox();
            track09_S_CheckBox = new System.Windows.Forms.CheckBox();
            track09_M_CheckBox = new System.Windows.Forms.CheckBox();
            track08_R_Button = new System.Windows.Forms.Button();
            track08_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track08_Label = new System.Windows.Forms.Label();
            track08_C_CheckBox = new System.Windows.Forms.CheckBox();
            track08_S_CheckBox = new System.Windows.Forms.CheckBox();
            track08_M_CheckBox = new System.Windows.Forms.CheckBox();
            track07_R_Button = new System.Windows.Forms.Button();
            track07_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track07_Label = new System.Windows.Forms.Label();
            track07_C_CheckBox = new System.Windows.Forms.CheckBox();
            track07_S_CheckBox = new System.Windows.Forms.CheckBox();
            track07_M_CheckBox = new System.Windows.Forms.CheckBox();
            track06_R_Button = new System.Windows.Forms.Button();
            track06_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track06_Label = new System.Windows.Forms.Label();
            track06_C_CheckBox = new System.Windows.Forms.CheckBox();
            track06_S_CheckBox = new System.Windows.Forms.CheckBox();
            track06_M_CheckBox = new System.Windows.Forms.CheckBox();
            track05_R_Button = new System.Windows.Forms.Button();
            track05_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track05_Label = new System.Windows.Forms.Label();
            track05_C_CheckBox = new System.Windows.Forms.CheckBox();
            track05_S_CheckBox = new System.Windows.Forms.CheckBox();
            track05_M_CheckBox = new System.Windows.Forms.CheckBox();
            track04_R_Button = new System.Windows.Forms.Button();
            track04_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track04_Label = new System.Windows.Forms.Label();
            track04_C_CheckBox = new System.Windows.Forms.CheckBox();
            track04_S_CheckBox = new System.Windows.Forms.CheckBox();
            track04_M_CheckBox = new System.Windows.Forms.CheckBox();
            track03_R_Button = new System.Windows.Forms.Button();
            track03_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track03_Label = new System.Windows.Forms.Label();
            track03_C_CheckBox = new System.Windows.Forms.CheckBox();
            track03_S_CheckBox = new System.Windows.Forms.CheckBox();
            track03_M_CheckBox = new System.Windows.Forms.CheckBox();
            track02_R_Button = new System.Windows.Forms.Button();
            track02_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track02_Label = new System.Windows.Forms.Label();
            track02_C_CheckBox = new System.Windows.Forms.CheckBox();
            track02_S_CheckBox = new System.Windows.Forms.CheckBox();
            track02_M_CheckBox = new System.Windows.Forms.CheckBox();
            track01_R_Button = new System.Windows.Forms.Button();
            track01_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track01_Label = new System.Windows.Forms.Label();
            track01_C_CheckBox = new System.Windows.Forms.CheckBox();
            track01_S_CheckBox = new System.Windows.Forms.CheckBox();
            track01_M_CheckBox = new System.Windows.Forms.CheckBox();
            track00_R_Button = new System.Windows.Forms.Button();
            track00_NumericEdit = new BraraTia.SoundFoundation.Windows.Forms.NumericEdit();
            track00_Label = new System.Windows.Forms.Label();
            track00_C_CheckBox = new System.Windows.Forms.CheckBox();
            track00_S_CheckBox = new System.Windows.Forms.CheckBox();
            track00_M_CheckBox = new System.Windows.Forms.CheckBox();
            _viewerNotConnectedError = new System.Windows.Forms.ErrorProvider(this.components);
            var pageBasic = new System.Windows.Forms.TabPage();
            var label3 = new System.Windows.Forms.Label();
            var label08 = new System.Windows.Forms.Label();
            var bar01 = new System.Windows.Forms.Label();
            var label06 = new System.Windows.Forms.Label();
            var label04 = new System.Windows.Forms.Label();
            var label2 = new System.Windows.Forms.Label();
            var label05 = new System.Windows.Forms.Label();
            var label1 = new System.Windows.Forms.Label();
            var label03 = new System.Windows.Forms.Label();
            var label02 = new System.Windows.Forms.Label();
            var label01 = new System.Windows.Forms.Label();
            var label00 = new System.Windows.Forms.Label();
            var label07 = new System.Windows.Forms.Label();
            var pageOutput = new System.Windows.Forms.TabPage();
            var pageSend = new System.Windows.Forms.TabPage();
            var label11 = new System.Windows.Forms.Label();
            var label7 = new System.Windows.Forms.Label();
            var sendEffectAuxCLabel = new System.Windows.Forms.Label();
            var label10 = new System.Windows.Forms.Label();
            var label6 = new System.Windows.Forms.Label();
            var label9 = new System.Windows.Forms.Label();
            var sendEffectAuxBLabel = new System.Windows.Forms.Label();
            var label8 = new System.Windows.Forms.Label();
            var label5 = new System.Windows.Forms.Label();
            var label4 = new System.Windows.Forms.Label();
            var sendEffectAuxALabel = new System.Windows.Forms.Label();
            var label20 = new System.Windows.Forms.Label();
            var label30 = new System.Windows.Forms.Label();
            var label32 = new System.Windows.Forms.Label();
            var label31 = new System.Windows.Forms.Label();

            pageBasic.SuspendLayout();
            pageOutput.SuspendLayout();
            pageSend.SuspendLayout();
            _pageFade.SuspendLayout();
            _categoryTab.SuspendLayout();
            _pageTrack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._viewerNotConnectedError)).BeginInit();
            this.SuspendLayout();
            // 
            // _pageBasic
            // 
            pageBasic.BackColor = System.Drawing.SystemColors.Control;
            pageBasic.Controls.Add(mainPanReset);
            pageBasic.Controls.Add(_drcPanReset);
            pageBasic.Controls.Add(mainPanEdit);
            pageBasic.Controls.Add(_drcPanEdit);
            pageBasic.Controls.Add(label3);
            pageBasic.Controls.Add(label08);
            pageBasic.Controls.Add(_biquadTypeCombo);
            pageBasic.Controls.Add(_startOffsetTimeReset);
            pageBasic.Controls.Add(_biquadValueReset);
            pageBasic.Controls.Add(_lpfFrequencyReset);
            pageBasic.Controls.Add(mainSurroundPanReset);
            pageBasic.Controls.Add(_biquadTypeReset);
            pageBasic.Controls.Add(drcSurroundPanReset);
            pageBasic.Controls.Add(_surroundPanReset);
            pageBasic.Controls.Add(_panReset);
            pageBasic.Controls.Add(_pitchReset);
            pageBasic.Controls.Add(_volumeReset);
            pageBasic.Controls.Add(_startOffsetTimeUnitButton);
            pageBasic.Controls.Add(_volumeEdit);
            pageBasic.Controls.Add(_pitchEdit);
            pageBasic.Controls.Add(mainSurroundPanEdit);
            pageBasic.Controls.Add(_panEdit);
            pageBasic.Controls.Add(drcSurroundPanEdit);
            pageBasic.Controls.Add(_surroundPanEdit);
            pageBasic.Controls.Add(_startOffsetTimeEdit);
            pageBasic.Controls.Add(_biquadValueEdit);
            pageBasic.Controls.Add(_lpfFrequencyEdit);
            pageBasic.Controls.Add(bar01);
            pageBasic.Controls.Add(label06);
            pageBasic.Controls.Add(label04);
            pageBasic.Controls.Add(label2);
            pageBasic.Controls.Add(label05);
            pageBasic.Controls.Add(label1);
            pageBasic.Controls.Add(label03);
            pageBasic.Controls.Add(label02);
            pageBasic.Controls.Add(label01);
            pageBasic.Controls.Add(label00);
            pageBasic.Controls.Add(label07);
            resources.ApplyResources(pageBasic, "_pageBasic");
            pageBasic.Name = "_pageBasic";
            // 
            // mainPanReset
            // 
            resources.ApplyResources(mainPanReset, "mainPanReset");
            mainPanReset.Name = "mainPanReset";
            mainPanReset.Tag = "mainPan";
            mainPanReset.UseVisualStyleBackColor = true;
            mainPanReset.Click += this.OnResetClicked;
            // 
            // _drcPanReset
            // 
            resources.ApplyResources(_drcPanReset, "_drcPanReset");
            _drcPanReset.Name = "_drcPanReset";
            _drcPanReset.Tag = "drcPan";
            _drcPanReset.UseVisualStyleBackColor = true;
            _drcPanReset.Click += this.OnResetClicked;
            // 
            // mainPanEdit
            // 
            resources.ApplyResources(mainPanEdit, "mainPanEdit");
            mainPanEdit.DecimalPlaces = 2;
            mainPanEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            mainPanEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            mainPanEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            mainPanEdit.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            mainPanEdit.Minimum = new decimal(new int[] { 2, 0, 0, -2147483648 });
            mainPanEdit.MinimumSize = new System.Drawing.Size(90, 23);
            mainPanEdit.Name = "mainPanEdit";
            mainPanEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            mainPanEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            mainPanEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            mainPanEdit.UpDownEditWidth = 64;
            mainPanEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            mainPanEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _drcPanEdit
            // 
            resources.ApplyResources(_drcPanEdit, "_drcPanEdit");
            _drcPanEdit.DecimalPlaces = 2;
            _drcPanEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _drcPanEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _drcPanEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _drcPanEdit.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            _drcPanEdit.Minimum = new decimal(new int[] { 2, 0, 0, -2147483648 });
            _drcPanEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _drcPanEdit.Name = "_drcPanEdit";
            _drcPanEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _drcPanEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _drcPanEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _drcPanEdit.UpDownEditWidth = 64;
            _drcPanEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _drcPanEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label08
            // 
            resources.ApplyResources(label08, "label08");
            label08.Name = "label08";
            // 
            // _biquadTypeCombo
            // 
            _biquadTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _biquadTypeCombo.FormattingEnabled = true;
            resources.ApplyResources(_biquadTypeCombo, "_biquadTypeCombo");
            _biquadTypeCombo.Name = "_biquadTypeCombo";
            _biquadTypeCombo.SelectedIndexChanged += this.OnBiquadTypeChanged;
            // 
            // _startOffsetTimeReset
            // 
            resources.ApplyResources(_startOffsetTimeReset, "_startOffsetTimeReset");
            _startOffsetTimeReset.Name = "_startOffsetTimeReset";
            _startOffsetTimeReset.Tag = "startOffsetTime";
            _startOffsetTimeReset.UseVisualStyleBackColor = true;
            _startOffsetTimeReset.Click += this.OnResetClicked;
            // 
            // _biquadValueReset
            // 
            resources.ApplyResources(_biquadValueReset, "_biquadValueReset");
            _biquadValueReset.Name = "_biquadValueReset";
            _biquadValueReset.Tag = "biquadValue";
            _biquadValueReset.UseVisualStyleBackColor = true;
            _biquadValueReset.Click += this.OnResetClicked;
            // 
            // _lpfFrequencyReset
            // 
            resources.ApplyResources(_lpfFrequencyReset, "_lpfFrequencyReset");
            _lpfFrequencyReset.Name = "_lpfFrequencyReset";
            _lpfFrequencyReset.Tag = "lpfFrequency";
            _lpfFrequencyReset.UseVisualStyleBackColor = true;
            _lpfFrequencyReset.Click += this.OnResetClicked;
            // 
            // mainSurroundPanReset
            // 
            resources.ApplyResources(mainSurroundPanReset, "mainSurroundPanReset");
            mainSurroundPanReset.Name = "mainSurroundPanReset";
            mainSurroundPanReset.Tag = "mainSurroundPan";
            mainSurroundPanReset.UseVisualStyleBackColor = true;
            mainSurroundPanReset.Click += this.OnResetClicked;
            // 
            // _biquadTypeReset
            // 
            resources.ApplyResources(_biquadTypeReset, "_biquadTypeReset");
            _biquadTypeReset.Name = "_biquadTypeReset";
            _biquadTypeReset.Tag = "biquadType";
            _biquadTypeReset.UseVisualStyleBackColor = true;
            _biquadTypeReset.Click += this.OnResetClicked;
            // 
            // drcSurroundPanReset
            // 
            resources.ApplyResources(drcSurroundPanReset, "drcSurroundPanReset");
            drcSurroundPanReset.Name = "drcSurroundPanReset";
            drcSurroundPanReset.Tag = "drcSurroundPan";
            drcSurroundPanReset.UseVisualStyleBackColor = true;
            drcSurroundPanReset.Click += this.OnResetClicked;
            // 
            // _surroundPanReset
            // 
            resources.ApplyResources(_surroundPanReset, "_surroundPanReset");
            _surroundPanReset.Name = "_surroundPanReset";
            _surroundPanReset.Tag = "surroundPan";
            _surroundPanReset.UseVisualStyleBackColor = true;
            _surroundPanReset.Click += this.OnResetClicked;
            // 
            // _panReset
            // 
            resources.ApplyResources(_panReset, "_panReset");
            _panReset.Name = "_panReset";
            _panReset.Tag = "pan";
            _panReset.UseVisualStyleBackColor = true;
            _panReset.Click += this.OnResetClicked;
            // 
            // _pitchReset
            // 
            resources.ApplyResources(_pitchReset, "_pitchReset");
            _pitchReset.Name = "_pitchReset";
            _pitchReset.Tag = "pitch";
            _pitchReset.UseVisualStyleBackColor = true;
            _pitchReset.Click += this.OnResetClicked;
            // 
            // _volumeReset
            // 
            resources.ApplyResources(_volumeReset, "_volumeReset");
            _volumeReset.Name = "_volumeReset";
            _volumeReset.Tag = "volume";
            _volumeReset.UseVisualStyleBackColor = true;
            _volumeReset.Click += this.OnResetClicked;
            // 
            // _startOffsetTimeUnitButton
            // 
            _startOffsetTimeUnitButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(_startOffsetTimeUnitButton, "_startOffsetTimeUnitButton");
            _startOffsetTimeUnitButton.Name = "_startOffsetTimeUnitButton";
            _startOffsetTimeUnitButton.UseVisualStyleBackColor = true;
            _startOffsetTimeUnitButton.Click += this.OnStartOffsetTimeButtonClicked;
            // 
            // _volumeEdit
            // 
            resources.ApplyResources(_volumeEdit, "_volumeEdit");
            _volumeEdit.DecimalPlaces = 2;
            _volumeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _volumeEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _volumeEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _volumeEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            _volumeEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _volumeEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _volumeEdit.Name = "_volumeEdit";
            _volumeEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _volumeEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _volumeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _volumeEdit.UpDownEditWidth = 64;
            _volumeEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            _volumeEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _pitchEdit
            // 
            resources.ApplyResources(_pitchEdit, "_pitchEdit");
            _pitchEdit.DecimalPlaces = 2;
            _pitchEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _pitchEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _pitchEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _pitchEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            _pitchEdit.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            _pitchEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _pitchEdit.Name = "_pitchEdit";
            _pitchEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _pitchEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _pitchEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _pitchEdit.UpDownEditWidth = 64;
            _pitchEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            _pitchEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // mainSurroundPanEdit
            // 
            resources.ApplyResources(mainSurroundPanEdit, "mainSurroundPanEdit");
            mainSurroundPanEdit.DecimalPlaces = 2;
            mainSurroundPanEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            mainSurroundPanEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            mainSurroundPanEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            mainSurroundPanEdit.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            mainSurroundPanEdit.Minimum = new decimal(new int[] { 2, 0, 0, -2147483648 });
            mainSurroundPanEdit.MinimumSize = new System.Drawing.Size(90, 23);
            mainSurroundPanEdit.Name = "mainSurroundPanEdit";
            mainSurroundPanEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            mainSurroundPanEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            mainSurroundPanEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            mainSurroundPanEdit.UpDownEditWidth = 64;
            mainSurroundPanEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            mainSurroundPanEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _panEdit
            // 
            resources.ApplyResources(_panEdit, "_panEdit");
            _panEdit.DecimalPlaces = 2;
            _panEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _panEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _panEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _panEdit.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            _panEdit.Minimum = new decimal(new int[] { 2, 0, 0, -2147483648 });
            _panEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _panEdit.Name = "_panEdit";
            _panEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _panEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _panEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _panEdit.UpDownEditWidth = 64;
            _panEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _panEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // drcSurroundPanEdit
            // 
            resources.ApplyResources(drcSurroundPanEdit, "drcSurroundPanEdit");
            drcSurroundPanEdit.DecimalPlaces = 2;
            drcSurroundPanEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            drcSurroundPanEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            drcSurroundPanEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            drcSurroundPanEdit.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            drcSurroundPanEdit.Minimum = new decimal(new int[] { 2, 0, 0, -2147483648 });
            drcSurroundPanEdit.MinimumSize = new System.Drawing.Size(90, 23);
            drcSurroundPanEdit.Name = "drcSurroundPanEdit";
            drcSurroundPanEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            drcSurroundPanEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            drcSurroundPanEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            drcSurroundPanEdit.UpDownEditWidth = 64;
            drcSurroundPanEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            drcSurroundPanEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _surroundPanEdit
            // 
            resources.ApplyResources(_surroundPanEdit, "_surroundPanEdit");
            _surroundPanEdit.DecimalPlaces = 2;
            _surroundPanEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _surroundPanEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _surroundPanEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _surroundPanEdit.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            _surroundPanEdit.Minimum = new decimal(new int[] { 2, 0, 0, -2147483648 });
            _surroundPanEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _surroundPanEdit.Name = "_surroundPanEdit";
            _surroundPanEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _surroundPanEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _surroundPanEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _surroundPanEdit.UpDownEditWidth = 64;
            _surroundPanEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _surroundPanEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _startOffsetTimeEdit
            // 
            resources.ApplyResources(_startOffsetTimeEdit, "_startOffsetTimeEdit");
            _startOffsetTimeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _startOffsetTimeEdit.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _startOffsetTimeEdit.LargeChange = new decimal(new int[] { 10000, 0, 0, 0 });
            _startOffsetTimeEdit.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            _startOffsetTimeEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _startOffsetTimeEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _startOffsetTimeEdit.Name = "_startOffsetTimeEdit";
            _startOffsetTimeEdit.SmallChange = new decimal(new int[] { 1000, 0, 0, 0 });
            _startOffsetTimeEdit.ThousandsSeparator = true;
            _startOffsetTimeEdit.TickFrequency = new decimal(new int[] { 60000, 0, 0, 0 });
            _startOffsetTimeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _startOffsetTimeEdit.UpDownEditWidth = 64;
            _startOffsetTimeEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _startOffsetTimeEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _biquadValueEdit
            // 
            resources.ApplyResources(_biquadValueEdit, "_biquadValueEdit");
            _biquadValueEdit.DecimalPlaces = 2;
            _biquadValueEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _biquadValueEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _biquadValueEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _biquadValueEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            _biquadValueEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _biquadValueEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _biquadValueEdit.Name = "_biquadValueEdit";
            _biquadValueEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _biquadValueEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _biquadValueEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _biquadValueEdit.UpDownEditWidth = 64;
            _biquadValueEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _biquadValueEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _lpfFrequencyEdit
            // 
            resources.ApplyResources(_lpfFrequencyEdit, "_lpfFrequencyEdit");
            _lpfFrequencyEdit.DecimalPlaces = 2;
            _lpfFrequencyEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _lpfFrequencyEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _lpfFrequencyEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _lpfFrequencyEdit.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            _lpfFrequencyEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            _lpfFrequencyEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _lpfFrequencyEdit.Name = "_lpfFrequencyEdit";
            _lpfFrequencyEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _lpfFrequencyEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _lpfFrequencyEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _lpfFrequencyEdit.UpDownEditWidth = 64;
            _lpfFrequencyEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _lpfFrequencyEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // bar01
            // 
            resources.ApplyResources(bar01, "bar01");
            bar01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            bar01.Name = "bar01";
            // 
            // label06
            // 
            resources.ApplyResources(label06, "label06");
            label06.Name = "label06";
            // 
            // label04
            // 
            resources.ApplyResources(label04, "label04");
            label04.Name = "label04";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label05
            // 
            resources.ApplyResources(label05, "label05");
            label05.Name = "label05";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label03
            // 
            resources.ApplyResources(label03, "label03");
            label03.Name = "label03";
            // 
            // label02
            // 
            resources.ApplyResources(label02, "label02");
            label02.Name = "label02";
            // 
            // label01
            // 
            resources.ApplyResources(label01, "label01");
            label01.Name = "label01";
            // 
            // label00
            // 
            resources.ApplyResources(label00, "label00");
            label00.Name = "label00";
            // 
            // label07
            // 
            resources.ApplyResources(label07, "label07");
            label07.Name = "label07";
            // 
            // _pageOutput
            // 
            pageOutput.BackColor = System.Drawing.SystemColors.Control;
            pageOutput.Controls.Add(_remote4OutReset);
            pageOutput.Controls.Add(_remote3OutReset);
            pageOutput.Controls.Add(_remote2OutReset);
            pageOutput.Controls.Add(drcOutReset);
            pageOutput.Controls.Add(_remote1OutReset);
            pageOutput.Controls.Add(_mainOutReset);
            pageOutput.Controls.Add(_remote4VolumeEdit);
            pageOutput.Controls.Add(_remote3VolumeEdit);
            pageOutput.Controls.Add(_remote2VolumeEdit);
            pageOutput.Controls.Add(drcVolumeEdit);
            pageOutput.Controls.Add(_remote1VolumeEdit);
            pageOutput.Controls.Add(_mainVolumeEdit);
            pageOutput.Controls.Add(_mainOutEnabledCheck);
            pageOutput.Controls.Add(_remote4OutEnabledCheck);
            pageOutput.Controls.Add(_remote3OutEnabledCheck);
            pageOutput.Controls.Add(_remote2OutEnabledCheck);
            pageOutput.Controls.Add(drcOutEnabledCheck);
            pageOutput.Controls.Add(_remote1OutEnabledCheck);
            resources.ApplyResources(pageOutput, "_pageOutput");
            pageOutput.Name = "_pageOutput";
            // 
            // _remote4OutReset
            // 
            resources.ApplyResources(_remote4OutReset, "_remote4OutReset");
            _remote4OutReset.Name = "_remote4OutReset";
            _remote4OutReset.Tag = "remote4Out";
            _remote4OutReset.UseVisualStyleBackColor = true;
            _remote4OutReset.Click += this.OnResetClicked;
            // 
            // _remote3OutReset
            // 
            resources.ApplyResources(_remote3OutReset, "_remote3OutReset");
            _remote3OutReset.Name = "_remote3OutReset";
            _remote3OutReset.Tag = "remote3Out";
            _remote3OutReset.UseVisualStyleBackColor = true;
            _remote3OutReset.Click += this.OnResetClicked;
            // 
            // _remote2OutReset
            // 
            resources.ApplyResources(_remote2OutReset, "_remote2OutReset");
            _remote2OutReset.Name = "_remote2OutReset";
            _remote2OutReset.Tag = "remote2Out";
            _remote2OutReset.UseVisualStyleBackColor = true;
            _remote2OutReset.Click += this.OnResetClicked;
            // 
            // drcOutReset
            // 
            resources.ApplyResources(drcOutReset, "drcOutReset");
            drcOutReset.Name = "drcOutReset";
            drcOutReset.Tag = "drcOut";
            drcOutReset.UseVisualStyleBackColor = true;
            drcOutReset.Click += this.OnResetClicked;
            // 
            // _remote1OutReset
            // 
            resources.ApplyResources(_remote1OutReset, "_remote1OutReset");
            _remote1OutReset.Name = "_remote1OutReset";
            _remote1OutReset.Tag = "remote1Out";
            _remote1OutReset.UseVisualStyleBackColor = true;
            _remote1OutReset.Click += this.OnResetClicked;
            // 
            // _mainOutReset
            // 
            resources.ApplyResources(_mainOutReset, "_mainOutReset");
            _mainOutReset.Name = "_mainOutReset";
            _mainOutReset.Tag = "mainOut";
            _mainOutReset.UseVisualStyleBackColor = true;
            _mainOutReset.Click += this.OnResetClicked;
            // 
            // _remote4VolumeEdit
            // 
            resources.ApplyResources(_remote4VolumeEdit, "_remote4VolumeEdit");
            _remote4VolumeEdit.DecimalPlaces = 2;
            _remote4VolumeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _remote4VolumeEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _remote4VolumeEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _remote4VolumeEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            _remote4VolumeEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _remote4VolumeEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _remote4VolumeEdit.Name = "_remote4VolumeEdit";
            _remote4VolumeEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _remote4VolumeEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _remote4VolumeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _remote4VolumeEdit.UpDownEditWidth = 64;
            _remote4VolumeEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            _remote4VolumeEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _remote3VolumeEdit
            // 
            resources.ApplyResources(_remote3VolumeEdit, "_remote3VolumeEdit");
            _remote3VolumeEdit.DecimalPlaces = 2;
            _remote3VolumeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _remote3VolumeEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _remote3VolumeEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _remote3VolumeEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            _remote3VolumeEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _remote3VolumeEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _remote3VolumeEdit.Name = "_remote3VolumeEdit";
            _remote3VolumeEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _remote3VolumeEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _remote3VolumeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _remote3VolumeEdit.UpDownEditWidth = 64;
            _remote3VolumeEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            _remote3VolumeEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _remote2VolumeEdit
            // 
            resources.ApplyResources(_remote2VolumeEdit, "_remote2VolumeEdit");
            _remote2VolumeEdit.DecimalPlaces = 2;
            _remote2VolumeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _remote2VolumeEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _remote2VolumeEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _remote2VolumeEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            _remote2VolumeEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _remote2VolumeEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _remote2VolumeEdit.Name = "_remote2VolumeEdit";
            _remote2VolumeEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _remote2VolumeEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _remote2VolumeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _remote2VolumeEdit.UpDownEditWidth = 64;
            _remote2VolumeEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            _remote2VolumeEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // drcVolumeEdit
            // 
            resources.ApplyResources(drcVolumeEdit, "drcVolumeEdit");
            drcVolumeEdit.DecimalPlaces = 2;
            drcVolumeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            drcVolumeEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            drcVolumeEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            drcVolumeEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            drcVolumeEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            drcVolumeEdit.MinimumSize = new System.Drawing.Size(90, 23);
            drcVolumeEdit.Name = "drcVolumeEdit";
            drcVolumeEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            drcVolumeEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            drcVolumeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            drcVolumeEdit.UpDownEditWidth = 64;
            drcVolumeEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            drcVolumeEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _remote1VolumeEdit
            // 
            resources.ApplyResources(_remote1VolumeEdit, "_remote1VolumeEdit");
            _remote1VolumeEdit.DecimalPlaces = 2;
            _remote1VolumeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _remote1VolumeEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _remote1VolumeEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _remote1VolumeEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            _remote1VolumeEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _remote1VolumeEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _remote1VolumeEdit.Name = "_remote1VolumeEdit";
            _remote1VolumeEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _remote1VolumeEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _remote1VolumeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _remote1VolumeEdit.UpDownEditWidth = 64;
            _remote1VolumeEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            _remote1VolumeEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _mainVolumeEdit
            // 
            resources.ApplyResources(_mainVolumeEdit, "_mainVolumeEdit");
            _mainVolumeEdit.DecimalPlaces = 2;
            _mainVolumeEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _mainVolumeEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _mainVolumeEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _mainVolumeEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            _mainVolumeEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _mainVolumeEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _mainVolumeEdit.Name = "_mainVolumeEdit";
            _mainVolumeEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _mainVolumeEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _mainVolumeEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _mainVolumeEdit.UpDownEditWidth = 64;
            _mainVolumeEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            _mainVolumeEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _mainOutEnabledCheck
            // 
            _mainOutEnabledCheck.Checked = true;
            _mainOutEnabledCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(_mainOutEnabledCheck, "_mainOutEnabledCheck");
            _mainOutEnabledCheck.Name = "_mainOutEnabledCheck";
            _mainOutEnabledCheck.UseVisualStyleBackColor = true;
            _mainOutEnabledCheck.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // _remote4OutEnabledCheck
            // 
            resources.ApplyResources(_remote4OutEnabledCheck, "_remote4OutEnabledCheck");
            _remote4OutEnabledCheck.Name = "_remote4OutEnabledCheck";
            _remote4OutEnabledCheck.UseVisualStyleBackColor = true;
            _remote4OutEnabledCheck.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // _remote3OutEnabledCheck
            // 
            resources.ApplyResources(_remote3OutEnabledCheck, "_remote3OutEnabledCheck");
            _remote3OutEnabledCheck.Name = "_remote3OutEnabledCheck";
            _remote3OutEnabledCheck.UseVisualStyleBackColor = true;
            _remote3OutEnabledCheck.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // _remote2OutEnabledCheck
            // 
            resources.ApplyResources(_remote2OutEnabledCheck, "_remote2OutEnabledCheck");
            _remote2OutEnabledCheck.Name = "_remote2OutEnabledCheck";
            _remote2OutEnabledCheck.UseVisualStyleBackColor = true;
            _remote2OutEnabledCheck.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // drcOutEnabledCheck
            // 
            resources.ApplyResources(drcOutEnabledCheck, "drcOutEnabledCheck");
            drcOutEnabledCheck.Name = "drcOutEnabledCheck";
            drcOutEnabledCheck.UseVisualStyleBackColor = true;
            drcOutEnabledCheck.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // _remote1OutEnabledCheck
            // 
            resources.ApplyResources(_remote1OutEnabledCheck, "_remote1OutEnabledCheck");
            _remote1OutEnabledCheck.Name = "_remote1OutEnabledCheck";
            _remote1OutEnabledCheck.UseVisualStyleBackColor = true;
            _remote1OutEnabledCheck.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // _pageSend
            // 
            pageSend.BackColor = System.Drawing.SystemColors.Control;
            pageSend.Controls.Add(drcEffectAuxCSendReset);
            pageSend.Controls.Add(mainEffectAuxCSendReset);
            pageSend.Controls.Add(_effectAuxCSendReset);
            pageSend.Controls.Add(drcEffectAuxBSendReset);
            pageSend.Controls.Add(mainEffectAuxBSendReset);
            pageSend.Controls.Add(_effectAuxBSendReset);
            pageSend.Controls.Add(drcEffectAuxASendReset);
            pageSend.Controls.Add(mainEffectAuxASendReset);
            pageSend.Controls.Add(_effectAuxASendReset);
            pageSend.Controls.Add(drcMainSendReset);
            pageSend.Controls.Add(mainMainSendReset);
            pageSend.Controls.Add(_mainSendReset);
            pageSend.Controls.Add(drcEffectAuxCSendEdit);
            pageSend.Controls.Add(mainEffectAuxCSendEdit);
            pageSend.Controls.Add(_effectAuxCSendEdit);
            pageSend.Controls.Add(drcEffectAuxBSendEdit);
            pageSend.Controls.Add(mainEffectAuxBSendEdit);
            pageSend.Controls.Add(_effectAuxBSendEdit);
            pageSend.Controls.Add(drcEffectAuxASendEdit);
            pageSend.Controls.Add(mainEffectAuxASendEdit);
            pageSend.Controls.Add(_effectAuxASendEdit);
            pageSend.Controls.Add(drcMainSendEdit);
            pageSend.Controls.Add(mainMainSendEdit);
            pageSend.Controls.Add(_mainSendEdit);
            pageSend.Controls.Add(label11);
            pageSend.Controls.Add(label7);
            pageSend.Controls.Add(sendEffectAuxCLabel);
            pageSend.Controls.Add(label10);
            pageSend.Controls.Add(label6);
            pageSend.Controls.Add(label9);
            pageSend.Controls.Add(sendEffectAuxBLabel);
            pageSend.Controls.Add(label8);
            pageSend.Controls.Add(label5);
            pageSend.Controls.Add(label4);
            pageSend.Controls.Add(sendEffectAuxALabel);
            pageSend.Controls.Add(label20);
            resources.ApplyResources(pageSend, "_pageSend");
            pageSend.Name = "_pageSend";
            // 
            // drcEffectAuxCSendReset
            // 
            resources.ApplyResources(drcEffectAuxCSendReset, "drcEffectAuxCSendReset");
            drcEffectAuxCSendReset.Name = "drcEffectAuxCSendReset";
            drcEffectAuxCSendReset.Tag = "drcEffectAuxCSend";
            drcEffectAuxCSendReset.UseVisualStyleBackColor = true;
            drcEffectAuxCSendReset.Click += this.OnResetClicked;
            // 
            // mainEffectAuxCSendReset
            // 
            resources.ApplyResources(mainEffectAuxCSendReset, "mainEffectAuxCSendReset");
            mainEffectAuxCSendReset.Name = "mainEffectAuxCSendReset";
            mainEffectAuxCSendReset.Tag = "mainEffectAuxCSend";
            mainEffectAuxCSendReset.UseVisualStyleBackColor = true;
            mainEffectAuxCSendReset.Click += this.OnResetClicked;
            // 
            // _effectAuxCSendReset
            // 
            resources.ApplyResources(_effectAuxCSendReset, "_effectAuxCSendReset");
            _effectAuxCSendReset.Name = "_effectAuxCSendReset";
            _effectAuxCSendReset.Tag = "effectAuxCSend";
            _effectAuxCSendReset.UseVisualStyleBackColor = true;
            _effectAuxCSendReset.Click += this.OnResetClicked;
            // 
            // drcEffectAuxBSendReset
            // 
            resources.ApplyResources(drcEffectAuxBSendReset, "drcEffectAuxBSendReset");
            drcEffectAuxBSendReset.Name = "drcEffectAuxBSendReset";
            drcEffectAuxBSendReset.Tag = "drcEffectAuxBSend";
            drcEffectAuxBSendReset.UseVisualStyleBackColor = true;
            drcEffectAuxBSendReset.Click += this.OnResetClicked;
            // 
            // mainEffectAuxBSendReset
            // 
            resources.ApplyResources(mainEffectAuxBSendReset, "mainEffectAuxBSendReset");
            mainEffectAuxBSendReset.Name = "mainEffectAuxBSendReset";
            mainEffectAuxBSendReset.Tag = "mainEffectAuxBSend";
            mainEffectAuxBSendReset.UseVisualStyleBackColor = true;
            mainEffectAuxBSendReset.Click += this.OnResetClicked;
            // 
            // _effectAuxBSendReset
            // 
            resources.ApplyResources(_effectAuxBSendReset, "_effectAuxBSendReset");
            _effectAuxBSendReset.Name = "_effectAuxBSendReset";
            _effectAuxBSendReset.Tag = "effectAuxBSend";
            _effectAuxBSendReset.UseVisualStyleBackColor = true;
            _effectAuxBSendReset.Click += this.OnResetClicked;
            // 
            // drcEffectAuxASendReset
            // 
            resources.ApplyResources(drcEffectAuxASendReset, "drcEffectAuxASendReset");
            drcEffectAuxASendReset.Name = "drcEffectAuxASendReset";
            drcEffectAuxASendReset.Tag = "drcEffectAuxASend";
            drcEffectAuxASendReset.UseVisualStyleBackColor = true;
            drcEffectAuxASendReset.Click += this.OnResetClicked;
            // 
            // mainEffectAuxASendReset
            // 
            resources.ApplyResources(mainEffectAuxASendReset, "mainEffectAuxASendReset");
            mainEffectAuxASendReset.Name = "mainEffectAuxASendReset";
            mainEffectAuxASendReset.Tag = "mainEffectAuxASend";
            mainEffectAuxASendReset.UseVisualStyleBackColor = true;
            mainEffectAuxASendReset.Click += this.OnResetClicked;
            // 
            // _effectAuxASendReset
            // 
            resources.ApplyResources(_effectAuxASendReset, "_effectAuxASendReset");
            _effectAuxASendReset.Name = "_effectAuxASendReset";
            _effectAuxASendReset.Tag = "effectAuxASend";
            _effectAuxASendReset.UseVisualStyleBackColor = true;
            _effectAuxASendReset.Click += this.OnResetClicked;
            // 
            // drcMainSendReset
            // 
            resources.ApplyResources(drcMainSendReset, "drcMainSendReset");
            drcMainSendReset.Name = "drcMainSendReset";
            drcMainSendReset.Tag = "drcMainSend";
            drcMainSendReset.UseVisualStyleBackColor = true;
            drcMainSendReset.Click += this.OnResetClicked;
            // 
            // mainMainSendReset
            // 
            resources.ApplyResources(mainMainSendReset, "mainMainSendReset");
            mainMainSendReset.Name = "mainMainSendReset";
            mainMainSendReset.Tag = "mainMainSend";
            mainMainSendReset.UseVisualStyleBackColor = true;
            mainMainSendReset.Click += this.OnResetClicked;
            // 
            // _mainSendReset
            // 
            resources.ApplyResources(_mainSendReset, "_mainSendReset");
            _mainSendReset.Name = "_mainSendReset";
            _mainSendReset.Tag = "mainSend";
            _mainSendReset.UseVisualStyleBackColor = true;
            _mainSendReset.Click += this.OnResetClicked;
            // 
            // drcEffectAuxCSendEdit
            // 
            resources.ApplyResources(drcEffectAuxCSendEdit, "drcEffectAuxCSendEdit");
            drcEffectAuxCSendEdit.DecimalPlaces = 2;
            drcEffectAuxCSendEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            drcEffectAuxCSendEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            drcEffectAuxCSendEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            drcEffectAuxCSendEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            drcEffectAuxCSendEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            drcEffectAuxCSendEdit.MinimumSize = new System.Drawing.Size(90, 23);
            drcEffectAuxCSendEdit.Name = "drcEffectAuxCSendEdit";
            drcEffectAuxCSendEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            drcEffectAuxCSendEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            drcEffectAuxCSendEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            drcEffectAuxCSendEdit.UpDownEditWidth = 64;
            drcEffectAuxCSendEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            drcEffectAuxCSendEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // mainEffectAuxCSendEdit
            // 
            resources.ApplyResources(mainEffectAuxCSendEdit, "mainEffectAuxCSendEdit");
            mainEffectAuxCSendEdit.DecimalPlaces = 2;
            mainEffectAuxCSendEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            mainEffectAuxCSendEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            mainEffectAuxCSendEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            mainEffectAuxCSendEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            mainEffectAuxCSendEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            mainEffectAuxCSendEdit.MinimumSize = new System.Drawing.Size(90, 23);
            mainEffectAuxCSendEdit.Name = "mainEffectAuxCSendEdit";
            mainEffectAuxCSendEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            mainEffectAuxCSendEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            mainEffectAuxCSendEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            mainEffectAuxCSendEdit.UpDownEditWidth = 64;
            mainEffectAuxCSendEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            mainEffectAuxCSendEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _effectAuxCSendEdit
            // 
            resources.ApplyResources(_effectAuxCSendEdit, "_effectAuxCSendEdit");
            _effectAuxCSendEdit.DecimalPlaces = 2;
            _effectAuxCSendEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _effectAuxCSendEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _effectAuxCSendEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _effectAuxCSendEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            _effectAuxCSendEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            _effectAuxCSendEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _effectAuxCSendEdit.Name = "_effectAuxCSendEdit";
            _effectAuxCSendEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _effectAuxCSendEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _effectAuxCSendEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _effectAuxCSendEdit.UpDownEditWidth = 64;
            _effectAuxCSendEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _effectAuxCSendEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // drcEffectAuxBSendEdit
            // 
            resources.ApplyResources(drcEffectAuxBSendEdit, "drcEffectAuxBSendEdit");
            drcEffectAuxBSendEdit.DecimalPlaces = 2;
            drcEffectAuxBSendEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            drcEffectAuxBSendEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            drcEffectAuxBSendEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            drcEffectAuxBSendEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            drcEffectAuxBSendEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            drcEffectAuxBSendEdit.MinimumSize = new System.Drawing.Size(90, 23);
            drcEffectAuxBSendEdit.Name = "drcEffectAuxBSendEdit";
            drcEffectAuxBSendEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            drcEffectAuxBSendEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            drcEffectAuxBSendEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            drcEffectAuxBSendEdit.UpDownEditWidth = 64;
            drcEffectAuxBSendEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            drcEffectAuxBSendEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // mainEffectAuxBSendEdit
            // 
            resources.ApplyResources(mainEffectAuxBSendEdit, "mainEffectAuxBSendEdit");
            mainEffectAuxBSendEdit.DecimalPlaces = 2;
            mainEffectAuxBSendEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            mainEffectAuxBSendEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            mainEffectAuxBSendEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            mainEffectAuxBSendEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            mainEffectAuxBSendEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            mainEffectAuxBSendEdit.MinimumSize = new System.Drawing.Size(90, 23);
            mainEffectAuxBSendEdit.Name = "mainEffectAuxBSendEdit";
            mainEffectAuxBSendEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            mainEffectAuxBSendEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            mainEffectAuxBSendEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            mainEffectAuxBSendEdit.UpDownEditWidth = 64;
            mainEffectAuxBSendEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            mainEffectAuxBSendEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _effectAuxBSendEdit
            // 
            resources.ApplyResources(_effectAuxBSendEdit, "_effectAuxBSendEdit");
            _effectAuxBSendEdit.DecimalPlaces = 2;
            _effectAuxBSendEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _effectAuxBSendEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _effectAuxBSendEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _effectAuxBSendEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            _effectAuxBSendEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            _effectAuxBSendEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _effectAuxBSendEdit.Name = "_effectAuxBSendEdit";
            _effectAuxBSendEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _effectAuxBSendEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _effectAuxBSendEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _effectAuxBSendEdit.UpDownEditWidth = 64;
            _effectAuxBSendEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _effectAuxBSendEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // drcEffectAuxASendEdit
            // 
            resources.ApplyResources(drcEffectAuxASendEdit, "drcEffectAuxASendEdit");
            drcEffectAuxASendEdit.DecimalPlaces = 2;
            drcEffectAuxASendEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            drcEffectAuxASendEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            drcEffectAuxASendEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            drcEffectAuxASendEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            drcEffectAuxASendEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            drcEffectAuxASendEdit.MinimumSize = new System.Drawing.Size(90, 23);
            drcEffectAuxASendEdit.Name = "drcEffectAuxASendEdit";
            drcEffectAuxASendEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            drcEffectAuxASendEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            drcEffectAuxASendEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            drcEffectAuxASendEdit.UpDownEditWidth = 64;
            drcEffectAuxASendEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            drcEffectAuxASendEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // mainEffectAuxASendEdit
            // 
            resources.ApplyResources(mainEffectAuxASendEdit, "mainEffectAuxASendEdit");
            mainEffectAuxASendEdit.DecimalPlaces = 2;
            mainEffectAuxASendEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            mainEffectAuxASendEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            mainEffectAuxASendEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            mainEffectAuxASendEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            mainEffectAuxASendEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            mainEffectAuxASendEdit.MinimumSize = new System.Drawing.Size(90, 23);
            mainEffectAuxASendEdit.Name = "mainEffectAuxASendEdit";
            mainEffectAuxASendEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            mainEffectAuxASendEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            mainEffectAuxASendEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            mainEffectAuxASendEdit.UpDownEditWidth = 64;
            mainEffectAuxASendEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            mainEffectAuxASendEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _effectAuxASendEdit
            // 
            resources.ApplyResources(_effectAuxASendEdit, "_effectAuxASendEdit");
            _effectAuxASendEdit.DecimalPlaces = 2;
            _effectAuxASendEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _effectAuxASendEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _effectAuxASendEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _effectAuxASendEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            _effectAuxASendEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            _effectAuxASendEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _effectAuxASendEdit.Name = "_effectAuxASendEdit";
            _effectAuxASendEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _effectAuxASendEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _effectAuxASendEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _effectAuxASendEdit.UpDownEditWidth = 64;
            _effectAuxASendEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _effectAuxASendEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // drcMainSendEdit
            // 
            resources.ApplyResources(drcMainSendEdit, "drcMainSendEdit");
            drcMainSendEdit.DecimalPlaces = 2;
            drcMainSendEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            drcMainSendEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            drcMainSendEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            drcMainSendEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            drcMainSendEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            drcMainSendEdit.MinimumSize = new System.Drawing.Size(90, 23);
            drcMainSendEdit.Name = "drcMainSendEdit";
            drcMainSendEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            drcMainSendEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            drcMainSendEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            drcMainSendEdit.UpDownEditWidth = 64;
            drcMainSendEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            drcMainSendEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // mainMainSendEdit
            // 
            resources.ApplyResources(mainMainSendEdit, "mainMainSendEdit");
            mainMainSendEdit.DecimalPlaces = 2;
            mainMainSendEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            mainMainSendEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            mainMainSendEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            mainMainSendEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            mainMainSendEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            mainMainSendEdit.MinimumSize = new System.Drawing.Size(90, 23);
            mainMainSendEdit.Name = "mainMainSendEdit";
            mainMainSendEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            mainMainSendEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            mainMainSendEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            mainMainSendEdit.UpDownEditWidth = 64;
            mainMainSendEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            mainMainSendEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _mainSendEdit
            // 
            resources.ApplyResources(_mainSendEdit, "_mainSendEdit");
            _mainSendEdit.DecimalPlaces = 2;
            _mainSendEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _mainSendEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            _mainSendEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            _mainSendEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            _mainSendEdit.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            _mainSendEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _mainSendEdit.Name = "_mainSendEdit";
            _mainSendEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            _mainSendEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            _mainSendEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _mainSendEdit.UpDownEditWidth = 64;
            _mainSendEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _mainSendEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // sendEffectAuxCLabel
            // 
            resources.ApplyResources(sendEffectAuxCLabel, "_sendEffectAuxCEdit");
            sendEffectAuxCLabel.Name = "_sendEffectAuxCEdit";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // sendEffectAuxBLabel
            // 
            resources.ApplyResources(sendEffectAuxBLabel, "_sendEffectAuxBEdit");
            sendEffectAuxBLabel.Name = "_sendEffectAuxBEdit";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // sendEffectAuxALabel
            // 
            resources.ApplyResources(sendEffectAuxALabel, "_sendEffectAuxAEdit");
            sendEffectAuxALabel.Name = "_sendEffectAuxAEdit";
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // 
            // label30
            // 
            resources.ApplyResources(label30, "label30");
            label30.Name = "label30";
            // 
            // label32
            // 
            resources.ApplyResources(label32, "label32");
            label32.Name = "label32";
            // 
            // label31
            // 
            resources.ApplyResources(label31, "label31");
            label31.Name = "label31";
            // 
            // _pageFade
            // 
            _pageFade.BackColor = System.Drawing.SystemColors.Control;
            _pageFade.Controls.Add(_pauseFadeFramesReset);
            _pageFade.Controls.Add(_fadeOutFramesReset);
            _pageFade.Controls.Add(_fadeInFramesReset);
            _pageFade.Controls.Add(label30);
            _pageFade.Controls.Add(_fadeInFramesEdit);
            _pageFade.Controls.Add(_fadeOutFramesEdit);
            _pageFade.Controls.Add(_pauseFadeFramesEdit);
            _pageFade.Controls.Add(label32);
            _pageFade.Controls.Add(label31);
            resources.ApplyResources(_pageFade, "_pageFade");
            _pageFade.Name = "_pageFade";
            // 
            // _pauseFadeFramesReset
            // 
            resources.ApplyResources(_pauseFadeFramesReset, "_pauseFadeFramesReset");
            _pauseFadeFramesReset.Name = "_pauseFadeFramesReset";
            _pauseFadeFramesReset.Tag = "pauseFadeFrames";
            _pauseFadeFramesReset.UseVisualStyleBackColor = true;
            _pauseFadeFramesReset.Click += this.OnResetClicked;
            // 
            // _fadeOutFramesReset
            // 
            resources.ApplyResources(_fadeOutFramesReset, "_fadeOutFramesReset");
            _fadeOutFramesReset.Name = "_fadeOutFramesReset";
            _fadeOutFramesReset.Tag = "fadeOutFrames";
            _fadeOutFramesReset.UseVisualStyleBackColor = true;
            _fadeOutFramesReset.Click += this.OnResetClicked;
            // 
            // _fadeInFramesReset
            // 
            resources.ApplyResources(_fadeInFramesReset, "_fadeInFramesReset");
            _fadeInFramesReset.Name = "_fadeInFramesReset";
            _fadeInFramesReset.Tag = "fadeInFrames";
            _fadeInFramesReset.UseVisualStyleBackColor = true;
            _fadeInFramesReset.Click += this.OnResetClicked;
            // 
            // _fadeInFramesEdit
            // 
            resources.ApplyResources(_fadeInFramesEdit, "_fadeInFramesEdit");
            _fadeInFramesEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _fadeInFramesEdit.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _fadeInFramesEdit.LargeChange = new decimal(new int[] { 10, 0, 0, 0 });
            _fadeInFramesEdit.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            _fadeInFramesEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _fadeInFramesEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _fadeInFramesEdit.Name = "_fadeInFramesEdit";
            _fadeInFramesEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 0 });
            _fadeInFramesEdit.TickFrequency = new decimal(new int[] { 60, 0, 0, 0 });
            _fadeInFramesEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _fadeInFramesEdit.UpDownEditWidth = 64;
            _fadeInFramesEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _fadeInFramesEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _fadeOutFramesEdit
            // 
            resources.ApplyResources(_fadeOutFramesEdit, "_fadeOutFramesEdit");
            _fadeOutFramesEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _fadeOutFramesEdit.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _fadeOutFramesEdit.LargeChange = new decimal(new int[] { 10, 0, 0, 0 });
            _fadeOutFramesEdit.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            _fadeOutFramesEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _fadeOutFramesEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _fadeOutFramesEdit.Name = "_fadeOutFramesEdit";
            _fadeOutFramesEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 0 });
            _fadeOutFramesEdit.TickFrequency = new decimal(new int[] { 60, 0, 0, 0 });
            _fadeOutFramesEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _fadeOutFramesEdit.UpDownEditWidth = 64;
            _fadeOutFramesEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _fadeOutFramesEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _pauseFadeFramesEdit
            // 
            resources.ApplyResources(_pauseFadeFramesEdit, "_pauseFadeFramesEdit");
            _pauseFadeFramesEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            _pauseFadeFramesEdit.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _pauseFadeFramesEdit.LargeChange = new decimal(new int[] { 10, 0, 0, 0 });
            _pauseFadeFramesEdit.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            _pauseFadeFramesEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _pauseFadeFramesEdit.MinimumSize = new System.Drawing.Size(90, 23);
            _pauseFadeFramesEdit.Name = "_pauseFadeFramesEdit";
            _pauseFadeFramesEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 0 });
            _pauseFadeFramesEdit.TickFrequency = new decimal(new int[] { 60, 0, 0, 0 });
            _pauseFadeFramesEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            _pauseFadeFramesEdit.UpDownEditWidth = 64;
            _pauseFadeFramesEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _pauseFadeFramesEdit.ValueChanged += this.OnParameterEditValueChanged;
            // 
            // _labelTarget
            // 
            resources.ApplyResources(_labelTarget, "_labelTarget");
            _labelTarget.Name = "_labelTarget";
            _labelTarget.TabStop = false;
            // 
            // _categoryTab
            // 
            _categoryTab.Controls.Add(pageBasic);
            _categoryTab.Controls.Add(pageOutput);
            _categoryTab.Controls.Add(pageSend);
            _categoryTab.Controls.Add(_pageFade);
            _categoryTab.Controls.Add(_pageTrack);
            resources.ApplyResources(_categoryTab, "_categoryTab");
            _categoryTab.MinimumSize = new System.Drawing.Size(460, 516);
            _categoryTab.Name = "_categoryTab";
            _categoryTab.SelectedIndex = 0;
            // 
            // _pageTrack
            // 
            _pageTrack.BackColor = System.Drawing.SystemColors.Control;
            _pageTrack.Controls.Add(track_C_Button);
            _pageTrack.Controls.Add(track_S_Button);
            _pageTrack.Controls.Add(track_M_Button);
            _pageTrack.Controls.Add(track_AllResetButton);
            _pageTrack.Controls.Add(track_C_ResetButton);
            _pageTrack.Controls.Add(track_S_ResetButton);
            _pageTrack.Controls.Add(track_M_ResetButton);
            _pageTrack.Controls.Add(track15_R_Button);
            _pageTrack.Controls.Add(track15_NumericEdit);
            _pageTrack.Controls.Add(track15_Label);
            _pageTrack.Controls.Add(track15_C_CheckBox);
            _pageTrack.Controls.Add(track15_S_CheckBox);
            _pageTrack.Controls.Add(track15_M_CheckBox);
            _pageTrack.Controls.Add(track14_R_Button);
            _pageTrack.Controls.Add(track14_NumericEdit);
            _pageTrack.Controls.Add(track14_Label);
            _pageTrack.Controls.Add(track14_C_CheckBox);
            _pageTrack.Controls.Add(track14_S_CheckBox);
            _pageTrack.Controls.Add(track14_M_CheckBox);
            _pageTrack.Controls.Add(track13_R_Button);
            _pageTrack.Controls.Add(track13_NumericEdit);
            _pageTrack.Controls.Add(track13_Label);
            _pageTrack.Controls.Add(track13_C_CheckBox);
            _pageTrack.Controls.Add(track13_S_CheckBox);
            _pageTrack.Controls.Add(track13_M_CheckBox);
            _pageTrack.Controls.Add(track12_R_Button);
            _pageTrack.Controls.Add(track12_NumericEdit);
            _pageTrack.Controls.Add(track12_Label);
            _pageTrack.Controls.Add(track12_C_CheckBox);
            _pageTrack.Controls.Add(track12_S_CheckBox);
            _pageTrack.Controls.Add(track12_M_CheckBox);
            _pageTrack.Controls.Add(track11_R_Button);
            _pageTrack.Controls.Add(track11_NumericEdit);
            _pageTrack.Controls.Add(track11_Label);
            _pageTrack.Controls.Add(track11_C_CheckBox);
            _pageTrack.Controls.Add(track11_S_CheckBox);
            _pageTrack.Controls.Add(track11_M_CheckBox);
            _pageTrack.Controls.Add(track10_R_Button);
            _pageTrack.Controls.Add(track10_NumericEdit);
            _pageTrack.Controls.Add(track10_Label);
            _pageTrack.Controls.Add(track10_C_CheckBox);
            _pageTrack.Controls.Add(track10_S_CheckBox);
            _pageTrack.Controls.Add(track10_M_CheckBox);
            _pageTrack.Controls.Add(track09_R_Button);
            _pageTrack.Controls.Add(track09_NumericEdit);
            _pageTrack.Controls.Add(track09_Label);
            _pageTrack.Controls.Add(track09_C_CheckBox);
            _pageTrack.Controls.Add(track09_S_CheckBox);
            _pageTrack.Controls.Add(track09_M_CheckBox);
            _pageTrack.Controls.Add(track08_R_Button);
            _pageTrack.Controls.Add(track08_NumericEdit);
            _pageTrack.Controls.Add(track08_Label);
            _pageTrack.Controls.Add(track08_C_CheckBox);
            _pageTrack.Controls.Add(track08_S_CheckBox);
            _pageTrack.Controls.Add(track08_M_CheckBox);
            _pageTrack.Controls.Add(track07_R_Button);
            _pageTrack.Controls.Add(track07_NumericEdit);
            _pageTrack.Controls.Add(track07_Label);
            _pageTrack.Controls.Add(track07_C_CheckBox);
            _pageTrack.Controls.Add(track07_S_CheckBox);
            _pageTrack.Controls.Add(track07_M_CheckBox);
            _pageTrack.Controls.Add(track06_R_Button);
            _pageTrack.Controls.Add(track06_NumericEdit);
            _pageTrack.Controls.Add(track06_Label);
            _pageTrack.Controls.Add(track06_C_CheckBox);
            _pageTrack.Controls.Add(track06_S_CheckBox);
            _pageTrack.Controls.Add(track06_M_CheckBox);
            _pageTrack.Controls.Add(track05_R_Button);
            _pageTrack.Controls.Add(track05_NumericEdit);
            _pageTrack.Controls.Add(track05_Label);
            _pageTrack.Controls.Add(track05_C_CheckBox);
            _pageTrack.Controls.Add(track05_S_CheckBox);
            _pageTrack.Controls.Add(track05_M_CheckBox);
            _pageTrack.Controls.Add(track04_R_Button);
            _pageTrack.Controls.Add(track04_NumericEdit);
            _pageTrack.Controls.Add(track04_Label);
            _pageTrack.Controls.Add(track04_C_CheckBox);
            _pageTrack.Controls.Add(track04_S_CheckBox);
            _pageTrack.Controls.Add(track04_M_CheckBox);
            _pageTrack.Controls.Add(track03_R_Button);
            _pageTrack.Controls.Add(track03_NumericEdit);
            _pageTrack.Controls.Add(track03_Label);
            _pageTrack.Controls.Add(track03_C_CheckBox);
            _pageTrack.Controls.Add(track03_S_CheckBox);
            _pageTrack.Controls.Add(track03_M_CheckBox);
            _pageTrack.Controls.Add(track02_R_Button);
            _pageTrack.Controls.Add(track02_NumericEdit);
            _pageTrack.Controls.Add(track02_Label);
            _pageTrack.Controls.Add(track02_C_CheckBox);
            _pageTrack.Controls.Add(track02_S_CheckBox);
            _pageTrack.Controls.Add(track02_M_CheckBox);
            _pageTrack.Controls.Add(track01_R_Button);
            _pageTrack.Controls.Add(track01_NumericEdit);
            _pageTrack.Controls.Add(track01_Label);
            _pageTrack.Controls.Add(track01_C_CheckBox);
            _pageTrack.Controls.Add(track01_S_CheckBox);
            _pageTrack.Controls.Add(track01_M_CheckBox);
            _pageTrack.Controls.Add(track00_R_Button);
            _pageTrack.Controls.Add(track00_NumericEdit);
            _pageTrack.Controls.Add(track00_Label);
            _pageTrack.Controls.Add(track00_C_CheckBox);
            _pageTrack.Controls.Add(track00_S_CheckBox);
            _pageTrack.Controls.Add(track00_M_CheckBox);
            resources.ApplyResources(_pageTrack, "_pageTrack");
            _pageTrack.Name = "_pageTrack";
            // 
            // track_C_Button
            // 
            resources.ApplyResources(track_C_Button, "track_C_Button");
            track_C_Button.Name = "track_C_Button";
            track_C_Button.UseVisualStyleBackColor = true;
            track_C_Button.Click += this.OnTrack_C_SetClicked;
            // 
            // track_S_Button
            // 
            resources.ApplyResources(track_S_Button, "track_S_Button");
            track_S_Button.Name = "track_S_Button";
            track_S_Button.UseVisualStyleBackColor = true;
            track_S_Button.Click += this.OnTrack_S_SetClicked;
            // 
            // track_M_Button
            // 
            resources.ApplyResources(track_M_Button, "track_M_Button");
            track_M_Button.Name = "track_M_Button";
            track_M_Button.UseVisualStyleBackColor = true;
            track_M_Button.Click += this.OnTrack_M_SetClicked;
            // 
            // track_AllResetButton
            // 
            resources.ApplyResources(track_AllResetButton, "track_AllResetButton");
            track_AllResetButton.Name = "track_AllResetButton";
            track_AllResetButton.UseVisualStyleBackColor = true;
            track_AllResetButton.Click += this.OnAllResetClicked;
            // 
            // track_C_ResetButton
            // 
            resources.ApplyResources(track_C_ResetButton, "track_C_ResetButton");
            track_C_ResetButton.Name = "track_C_ResetButton";
            track_C_ResetButton.UseVisualStyleBackColor = true;
            track_C_ResetButton.Click += this.OnTrack_C_ResetClicked;
            // 
            // track_S_ResetButton
            // 
            resources.ApplyResources(track_S_ResetButton, "track_S_ResetButton");
            track_S_ResetButton.Name = "track_S_ResetButton";
            track_S_ResetButton.UseVisualStyleBackColor = true;
            track_S_ResetButton.Click += this.OnTrack_S_ResetClicked;
            // 
            // track_M_ResetButton
            // 
            resources.ApplyResources(track_M_ResetButton, "track_M_ResetButton");
            track_M_ResetButton.Name = "track_M_ResetButton";
            track_M_ResetButton.UseVisualStyleBackColor = true;
            track_M_ResetButton.Click += this.OnTrack_M_ResetClicked;
            // 
            // track15_R_Button
            // 
            resources.ApplyResources(track15_R_Button, "track15_R_Button");
            track15_R_Button.Name = "track15_R_Button";
            track15_R_Button.Tag = "15";
            track15_R_Button.UseVisualStyleBackColor = true;
            track15_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track15_NumericEdit
            // 
            resources.ApplyResources(track15_NumericEdit, "track15_NumericEdit");
            track15_NumericEdit.DecimalPlaces = 2;
            track15_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track15_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track15_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track15_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track15_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track15_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track15_NumericEdit.Name = "track15_NumericEdit";
            track15_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track15_NumericEdit.Tag = "15";
            track15_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track15_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track15_NumericEdit.UpDownEditWidth = 64;
            track15_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track15_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track15_Label
            // 
            resources.ApplyResources(track15_Label, "track15_Label");
            track15_Label.Name = "track15_Label";
            // 
            // track15_C_CheckBox
            // 
            resources.ApplyResources(track15_C_CheckBox, "track15_C_CheckBox");
            track15_C_CheckBox.Name = "track15_C_CheckBox";
            track15_C_CheckBox.UseVisualStyleBackColor = true;
            track15_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track15_S_CheckBox
            // 
            resources.ApplyResources(track15_S_CheckBox, "track15_S_CheckBox");
            track15_S_CheckBox.Name = "track15_S_CheckBox";
            track15_S_CheckBox.UseVisualStyleBackColor = true;
            track15_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track15_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track15_M_CheckBox
            // 
            resources.ApplyResources(track15_M_CheckBox, "track15_M_CheckBox");
            track15_M_CheckBox.Name = "track15_M_CheckBox";
            track15_M_CheckBox.UseVisualStyleBackColor = true;
            track15_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track14_R_Button
            // 
            resources.ApplyResources(track14_R_Button, "track14_R_Button");
            track14_R_Button.Name = "track14_R_Button";
            track14_R_Button.Tag = "14";
            track14_R_Button.UseVisualStyleBackColor = true;
            track14_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track14_NumericEdit
            // 
            resources.ApplyResources(track14_NumericEdit, "track14_NumericEdit");
            track14_NumericEdit.DecimalPlaces = 2;
            track14_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track14_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track14_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track14_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track14_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track14_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track14_NumericEdit.Name = "track14_NumericEdit";
            track14_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track14_NumericEdit.Tag = "14";
            track14_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track14_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track14_NumericEdit.UpDownEditWidth = 64;
            track14_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track14_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track14_Label
            // 
            resources.ApplyResources(track14_Label, "track14_Label");
            track14_Label.Name = "track14_Label";
            // 
            // track14_C_CheckBox
            // 
            resources.ApplyResources(track14_C_CheckBox, "track14_C_CheckBox");
            track14_C_CheckBox.Name = "track14_C_CheckBox";
            track14_C_CheckBox.UseVisualStyleBackColor = true;
            track14_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track14_S_CheckBox
            // 
            resources.ApplyResources(track14_S_CheckBox, "track14_S_CheckBox");
            track14_S_CheckBox.Name = "track14_S_CheckBox";
            track14_S_CheckBox.UseVisualStyleBackColor = true;
            track14_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track14_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track14_M_CheckBox
            // 
            resources.ApplyResources(track14_M_CheckBox, "track14_M_CheckBox");
            track14_M_CheckBox.Name = "track14_M_CheckBox";
            track14_M_CheckBox.UseVisualStyleBackColor = true;
            track14_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track13_R_Button
            // 
            resources.ApplyResources(track13_R_Button, "track13_R_Button");
            track13_R_Button.Name = "track13_R_Button";
            track13_R_Button.Tag = "13";
            track13_R_Button.UseVisualStyleBackColor = true;
            track13_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track13_NumericEdit
            // 
            resources.ApplyResources(track13_NumericEdit, "track13_NumericEdit");
            track13_NumericEdit.DecimalPlaces = 2;
            track13_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track13_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track13_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track13_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track13_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track13_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track13_NumericEdit.Name = "track13_NumericEdit";
            track13_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track13_NumericEdit.Tag = "13";
            track13_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track13_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track13_NumericEdit.UpDownEditWidth = 64;
            track13_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track13_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track13_Label
            // 
            resources.ApplyResources(track13_Label, "track13_Label");
            track13_Label.Name = "track13_Label";
            // 
            // track13_C_CheckBox
            // 
            resources.ApplyResources(track13_C_CheckBox, "track13_C_CheckBox");
            track13_C_CheckBox.Name = "track13_C_CheckBox";
            track13_C_CheckBox.UseVisualStyleBackColor = true;
            track13_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track13_S_CheckBox
            // 
            resources.ApplyResources(track13_S_CheckBox, "track13_S_CheckBox");
            track13_S_CheckBox.Name = "track13_S_CheckBox";
            track13_S_CheckBox.UseVisualStyleBackColor = true;
            track13_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track13_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track13_M_CheckBox
            // 
            resources.ApplyResources(track13_M_CheckBox, "track13_M_CheckBox");
            track13_M_CheckBox.Name = "track13_M_CheckBox";
            track13_M_CheckBox.UseVisualStyleBackColor = true;
            track13_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track12_R_Button
            // 
            resources.ApplyResources(track12_R_Button, "track12_R_Button");
            track12_R_Button.Name = "track12_R_Button";
            track12_R_Button.Tag = "12";
            track12_R_Button.UseVisualStyleBackColor = true;
            track12_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track12_NumericEdit
            // 
            resources.ApplyResources(track12_NumericEdit, "track12_NumericEdit");
            track12_NumericEdit.DecimalPlaces = 2;
            track12_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track12_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track12_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track12_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track12_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track12_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track12_NumericEdit.Name = "track12_NumericEdit";
            track12_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track12_NumericEdit.Tag = "12";
            track12_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track12_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track12_NumericEdit.UpDownEditWidth = 64;
            track12_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track12_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track12_Label
            // 
            resources.ApplyResources(track12_Label, "track12_Label");
            track12_Label.Name = "track12_Label";
            // 
            // track12_C_CheckBox
            // 
            resources.ApplyResources(track12_C_CheckBox, "track12_C_CheckBox");
            track12_C_CheckBox.Name = "track12_C_CheckBox";
            track12_C_CheckBox.UseVisualStyleBackColor = true;
            track12_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track12_S_CheckBox
            // 
            resources.ApplyResources(track12_S_CheckBox, "track12_S_CheckBox");
            track12_S_CheckBox.Name = "track12_S_CheckBox";
            track12_S_CheckBox.UseVisualStyleBackColor = true;
            track12_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track12_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track12_M_CheckBox
            // 
            resources.ApplyResources(track12_M_CheckBox, "track12_M_CheckBox");
            track12_M_CheckBox.Name = "track12_M_CheckBox";
            track12_M_CheckBox.UseVisualStyleBackColor = true;
            track12_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track11_R_Button
            // 
            resources.ApplyResources(track11_R_Button, "track11_R_Button");
            track11_R_Button.Name = "track11_R_Button";
            track11_R_Button.Tag = "11";
            track11_R_Button.UseVisualStyleBackColor = true;
            track11_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track11_NumericEdit
            // 
            resources.ApplyResources(track11_NumericEdit, "track11_NumericEdit");
            track11_NumericEdit.DecimalPlaces = 2;
            track11_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track11_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track11_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track11_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track11_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track11_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track11_NumericEdit.Name = "track11_NumericEdit";
            track11_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track11_NumericEdit.Tag = "11";
            track11_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track11_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track11_NumericEdit.UpDownEditWidth = 64;
            track11_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track11_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track11_Label
            // 
            resources.ApplyResources(track11_Label, "track11_Label");
            track11_Label.Name = "track11_Label";
            // 
            // track11_C_CheckBox
            // 
            resources.ApplyResources(track11_C_CheckBox, "track11_C_CheckBox");
            track11_C_CheckBox.Name = "track11_C_CheckBox";
            track11_C_CheckBox.UseVisualStyleBackColor = true;
            track11_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track11_S_CheckBox
            // 
            resources.ApplyResources(track11_S_CheckBox, "track11_S_CheckBox");
            track11_S_CheckBox.Name = "track11_S_CheckBox";
            track11_S_CheckBox.UseVisualStyleBackColor = true;
            track11_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track11_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track11_M_CheckBox
            // 
            resources.ApplyResources(track11_M_CheckBox, "track11_M_CheckBox");
            track11_M_CheckBox.Name = "track11_M_CheckBox";
            track11_M_CheckBox.UseVisualStyleBackColor = true;
            track11_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track10_R_Button
            // 
            resources.ApplyResources(track10_R_Button, "track10_R_Button");
            track10_R_Button.Name = "track10_R_Button";
            track10_R_Button.Tag = "10";
            track10_R_Button.UseVisualStyleBackColor = true;
            track10_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track10_NumericEdit
            // 
            resources.ApplyResources(track10_NumericEdit, "track10_NumericEdit");
            track10_NumericEdit.DecimalPlaces = 2;
            track10_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track10_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track10_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track10_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track10_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track10_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track10_NumericEdit.Name = "track10_NumericEdit";
            track10_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track10_NumericEdit.Tag = "10";
            track10_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track10_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track10_NumericEdit.UpDownEditWidth = 64;
            track10_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track10_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track10_Label
            // 
            resources.ApplyResources(track10_Label, "track10_Label");
            track10_Label.Name = "track10_Label";
            // 
            // track10_C_CheckBox
            // 
            resources.ApplyResources(track10_C_CheckBox, "track10_C_CheckBox");
            track10_C_CheckBox.Name = "track10_C_CheckBox";
            track10_C_CheckBox.UseVisualStyleBackColor = true;
            track10_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track10_S_CheckBox
            // 
            resources.ApplyResources(track10_S_CheckBox, "track10_S_CheckBox");
            track10_S_CheckBox.Name = "track10_S_CheckBox";
            track10_S_CheckBox.UseVisualStyleBackColor = true;
            track10_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track10_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track10_M_CheckBox
            // 
            resources.ApplyResources(track10_M_CheckBox, "track10_M_CheckBox");
            track10_M_CheckBox.Name = "track10_M_CheckBox";
            track10_M_CheckBox.UseVisualStyleBackColor = true;
            track10_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track09_R_Button
            // 
            resources.ApplyResources(track09_R_Button, "track09_R_Button");
            track09_R_Button.Name = "track09_R_Button";
            track09_R_Button.Tag = "9";
            track09_R_Button.UseVisualStyleBackColor = true;
            track09_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track09_NumericEdit
            // 
            resources.ApplyResources(track09_NumericEdit, "track09_NumericEdit");
            track09_NumericEdit.DecimalPlaces = 2;
            track09_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track09_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track09_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track09_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track09_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track09_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track09_NumericEdit.Name = "track09_NumericEdit";
            track09_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track09_NumericEdit.Tag = "9";
            track09_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track09_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track09_NumericEdit.UpDownEditWidth = 64;
            track09_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track09_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track09_Label
            // 
            resources.ApplyResources(track09_Label, "track09_Label");
            track09_Label.Name = "track09_Label";
            // 
            // track09_C_CheckBox
            // 
            resources.ApplyResources(track09_C_CheckBox, "track09_C_CheckBox");
            track09_C_CheckBox.Name = "track09_C_CheckBox";
            track09_C_CheckBox.UseVisualStyleBackColor = true;
            track09_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track09_S_CheckBox
            // 
            resources.ApplyResources(track09_S_CheckBox, "track09_S_CheckBox");
            track09_S_CheckBox.Name = "track09_S_CheckBox";
            track09_S_CheckBox.UseVisualStyleBackColor = true;
            track09_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track09_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track09_M_CheckBox
            // 
            resources.ApplyResources(track09_M_CheckBox, "track09_M_CheckBox");
            track09_M_CheckBox.Name = "track09_M_CheckBox";
            track09_M_CheckBox.UseVisualStyleBackColor = true;
            track09_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track08_R_Button
            // 
            resources.ApplyResources(track08_R_Button, "track08_R_Button");
            track08_R_Button.Name = "track08_R_Button";
            track08_R_Button.Tag = "8";
            track08_R_Button.UseVisualStyleBackColor = true;
            track08_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track08_NumericEdit
            // 
            resources.ApplyResources(track08_NumericEdit, "track08_NumericEdit");
            track08_NumericEdit.DecimalPlaces = 2;
            track08_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track08_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track08_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track08_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track08_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track08_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track08_NumericEdit.Name = "track08_NumericEdit";
            track08_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track08_NumericEdit.Tag = "8";
            track08_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track08_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track08_NumericEdit.UpDownEditWidth = 64;
            track08_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track08_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track08_Label
            // 
            resources.ApplyResources(track08_Label, "track08_Label");
            track08_Label.Name = "track08_Label";
            // 
            // track08_C_CheckBox
            // 
            resources.ApplyResources(track08_C_CheckBox, "track08_C_CheckBox");
            track08_C_CheckBox.Name = "track08_C_CheckBox";
            track08_C_CheckBox.UseVisualStyleBackColor = true;
            track08_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track08_S_CheckBox
            // 
            resources.ApplyResources(track08_S_CheckBox, "track08_S_CheckBox");
            track08_S_CheckBox.Name = "track08_S_CheckBox";
            track08_S_CheckBox.UseVisualStyleBackColor = true;
            track08_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track08_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track08_M_CheckBox
            // 
            resources.ApplyResources(track08_M_CheckBox, "track08_M_CheckBox");
            track08_M_CheckBox.Name = "track08_M_CheckBox";
            track08_M_CheckBox.UseVisualStyleBackColor = true;
            track08_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track07_R_Button
            // 
            resources.ApplyResources(track07_R_Button, "track07_R_Button");
            track07_R_Button.Name = "track07_R_Button";
            track07_R_Button.Tag = "7";
            track07_R_Button.UseVisualStyleBackColor = true;
            track07_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track07_NumericEdit
            // 
            resources.ApplyResources(track07_NumericEdit, "track07_NumericEdit");
            track07_NumericEdit.DecimalPlaces = 2;
            track07_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track07_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track07_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track07_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track07_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track07_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track07_NumericEdit.Name = "track07_NumericEdit";
            track07_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track07_NumericEdit.Tag = "7";
            track07_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track07_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track07_NumericEdit.UpDownEditWidth = 64;
            track07_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track07_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track07_Label
            // 
            resources.ApplyResources(track07_Label, "track07_Label");
            track07_Label.Name = "track07_Label";
            // 
            // track07_C_CheckBox
            // 
            resources.ApplyResources(track07_C_CheckBox, "track07_C_CheckBox");
            track07_C_CheckBox.Name = "track07_C_CheckBox";
            track07_C_CheckBox.UseVisualStyleBackColor = true;
            track07_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track07_S_CheckBox
            // 
            resources.ApplyResources(track07_S_CheckBox, "track07_S_CheckBox");
            track07_S_CheckBox.Name = "track07_S_CheckBox";
            track07_S_CheckBox.UseVisualStyleBackColor = true;
            track07_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track07_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track07_M_CheckBox
            // 
            resources.ApplyResources(track07_M_CheckBox, "track07_M_CheckBox");
            track07_M_CheckBox.Name = "track07_M_CheckBox";
            track07_M_CheckBox.UseVisualStyleBackColor = true;
            track07_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track06_R_Button
            // 
            resources.ApplyResources(track06_R_Button, "track06_R_Button");
            track06_R_Button.Name = "track06_R_Button";
            track06_R_Button.Tag = "6";
            track06_R_Button.UseVisualStyleBackColor = true;
            track06_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track06_NumericEdit
            // 
            resources.ApplyResources(track06_NumericEdit, "track06_NumericEdit");
            track06_NumericEdit.DecimalPlaces = 2;
            track06_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track06_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track06_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track06_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track06_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track06_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track06_NumericEdit.Name = "track06_NumericEdit";
            track06_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track06_NumericEdit.Tag = "6";
            track06_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track06_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track06_NumericEdit.UpDownEditWidth = 64;
            track06_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track06_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track06_Label
            // 
            resources.ApplyResources(track06_Label, "track06_Label");
            track06_Label.Name = "track06_Label";
            // 
            // track06_C_CheckBox
            // 
            resources.ApplyResources(track06_C_CheckBox, "track06_C_CheckBox");
            track06_C_CheckBox.Name = "track06_C_CheckBox";
            track06_C_CheckBox.UseVisualStyleBackColor = true;
            track06_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track06_S_CheckBox
            // 
            resources.ApplyResources(track06_S_CheckBox, "track06_S_CheckBox");
            track06_S_CheckBox.Name = "track06_S_CheckBox";
            track06_S_CheckBox.UseVisualStyleBackColor = true;
            track06_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track06_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track06_M_CheckBox
            // 
            resources.ApplyResources(track06_M_CheckBox, "track06_M_CheckBox");
            track06_M_CheckBox.Name = "track06_M_CheckBox";
            track06_M_CheckBox.UseVisualStyleBackColor = true;
            track06_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track05_R_Button
            // 
            resources.ApplyResources(track05_R_Button, "track05_R_Button");
            track05_R_Button.Name = "track05_R_Button";
            track05_R_Button.Tag = "5";
            track05_R_Button.UseVisualStyleBackColor = true;
            track05_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track05_NumericEdit
            // 
            resources.ApplyResources(track05_NumericEdit, "track05_NumericEdit");
            track05_NumericEdit.DecimalPlaces = 2;
            track05_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track05_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track05_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track05_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track05_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track05_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track05_NumericEdit.Name = "track05_NumericEdit";
            track05_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track05_NumericEdit.Tag = "5";
            track05_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track05_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track05_NumericEdit.UpDownEditWidth = 64;
            track05_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track05_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track05_Label
            // 
            resources.ApplyResources(track05_Label, "track05_Label");
            track05_Label.Name = "track05_Label";
            // 
            // track05_C_CheckBox
            // 
            resources.ApplyResources(track05_C_CheckBox, "track05_C_CheckBox");
            track05_C_CheckBox.Name = "track05_C_CheckBox";
            track05_C_CheckBox.UseVisualStyleBackColor = true;
            track05_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track05_S_CheckBox
            // 
            resources.ApplyResources(track05_S_CheckBox, "track05_S_CheckBox");
            track05_S_CheckBox.Name = "track05_S_CheckBox";
            track05_S_CheckBox.UseVisualStyleBackColor = true;
            track05_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track05_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track05_M_CheckBox
            // 
            resources.ApplyResources(track05_M_CheckBox, "track05_M_CheckBox");
            track05_M_CheckBox.Name = "track05_M_CheckBox";
            track05_M_CheckBox.UseVisualStyleBackColor = true;
            track05_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track04_R_Button
            // 
            resources.ApplyResources(track04_R_Button, "track04_R_Button");
            track04_R_Button.Name = "track04_R_Button";
            track04_R_Button.Tag = "4";
            track04_R_Button.UseVisualStyleBackColor = true;
            track04_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track04_NumericEdit
            // 
            resources.ApplyResources(track04_NumericEdit, "track04_NumericEdit");
            track04_NumericEdit.DecimalPlaces = 2;
            track04_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track04_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track04_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track04_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track04_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track04_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track04_NumericEdit.Name = "track04_NumericEdit";
            track04_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track04_NumericEdit.Tag = "4";
            track04_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track04_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track04_NumericEdit.UpDownEditWidth = 64;
            track04_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track04_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track04_Label
            // 
            resources.ApplyResources(track04_Label, "track04_Label");
            track04_Label.Name = "track04_Label";
            // 
            // track04_C_CheckBox
            // 
            resources.ApplyResources(track04_C_CheckBox, "track04_C_CheckBox");
            track04_C_CheckBox.Name = "track04_C_CheckBox";
            track04_C_CheckBox.UseVisualStyleBackColor = true;
            track04_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track04_S_CheckBox
            // 
            resources.ApplyResources(track04_S_CheckBox, "track04_S_CheckBox");
            track04_S_CheckBox.Name = "track04_S_CheckBox";
            track04_S_CheckBox.UseVisualStyleBackColor = true;
            track04_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track04_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track04_M_CheckBox
            // 
            resources.ApplyResources(track04_M_CheckBox, "track04_M_CheckBox");
            track04_M_CheckBox.Name = "track04_M_CheckBox";
            track04_M_CheckBox.UseVisualStyleBackColor = true;
            track04_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track03_R_Button
            // 
            resources.ApplyResources(track03_R_Button, "track03_R_Button");
            track03_R_Button.Name = "track03_R_Button";
            track03_R_Button.Tag = "3";
            track03_R_Button.UseVisualStyleBackColor = true;
            track03_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track03_NumericEdit
            // 
            resources.ApplyResources(track03_NumericEdit, "track03_NumericEdit");
            track03_NumericEdit.DecimalPlaces = 2;
            track03_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track03_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track03_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track03_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track03_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track03_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track03_NumericEdit.Name = "track03_NumericEdit";
            track03_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track03_NumericEdit.Tag = "3";
            track03_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track03_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track03_NumericEdit.UpDownEditWidth = 64;
            track03_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track03_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track03_Label
            // 
            resources.ApplyResources(track03_Label, "track03_Label");
            track03_Label.Name = "track03_Label";
            // 
            // track03_C_CheckBox
            // 
            resources.ApplyResources(track03_C_CheckBox, "track03_C_CheckBox");
            track03_C_CheckBox.Name = "track03_C_CheckBox";
            track03_C_CheckBox.UseVisualStyleBackColor = true;
            track03_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track03_S_CheckBox
            // 
            resources.ApplyResources(track03_S_CheckBox, "track03_S_CheckBox");
            track03_S_CheckBox.Name = "track03_S_CheckBox";
            track03_S_CheckBox.UseVisualStyleBackColor = true;
            track03_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track03_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track03_M_CheckBox
            // 
            resources.ApplyResources(track03_M_CheckBox, "track03_M_CheckBox");
            track03_M_CheckBox.Name = "track03_M_CheckBox";
            track03_M_CheckBox.UseVisualStyleBackColor = true;
            track03_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track02_R_Button
            // 
            resources.ApplyResources(track02_R_Button, "track02_R_Button");
            track02_R_Button.Name = "track02_R_Button";
            track02_R_Button.Tag = "2";
            track02_R_Button.UseVisualStyleBackColor = true;
            track02_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track02_NumericEdit
            // 
            resources.ApplyResources(track02_NumericEdit, "track02_NumericEdit");
            track02_NumericEdit.DecimalPlaces = 2;
            track02_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track02_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track02_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track02_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track02_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track02_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track02_NumericEdit.Name = "track02_NumericEdit";
            track02_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track02_NumericEdit.Tag = "2";
            track02_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track02_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track02_NumericEdit.UpDownEditWidth = 64;
            track02_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track02_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track02_Label
            // 
            resources.ApplyResources(track02_Label, "track02_Label");
            track02_Label.Name = "track02_Label";
            // 
            // track02_C_CheckBox
            // 
            resources.ApplyResources(track02_C_CheckBox, "track02_C_CheckBox");
            track02_C_CheckBox.Name = "track02_C_CheckBox";
            track02_C_CheckBox.UseVisualStyleBackColor = true;
            track02_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track02_S_CheckBox
            // 
            resources.ApplyResources(track02_S_CheckBox, "track02_S_CheckBox");
            track02_S_CheckBox.Name = "track02_S_CheckBox";
            track02_S_CheckBox.UseVisualStyleBackColor = true;
            track02_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track02_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track02_M_CheckBox
            // 
            resources.ApplyResources(track02_M_CheckBox, "track02_M_CheckBox");
            track02_M_CheckBox.Name = "track02_M_CheckBox";
            track02_M_CheckBox.UseVisualStyleBackColor = true;
            track02_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track01_R_Button
            // 
            resources.ApplyResources(track01_R_Button, "track01_R_Button");
            track01_R_Button.Name = "track01_R_Button";
            track01_R_Button.Tag = "1";
            track01_R_Button.UseVisualStyleBackColor = true;
            track01_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track01_NumericEdit
            // 
            resources.ApplyResources(track01_NumericEdit, "track01_NumericEdit");
            track01_NumericEdit.DecimalPlaces = 2;
            track01_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track01_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track01_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track01_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track01_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track01_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track01_NumericEdit.Name = "track01_NumericEdit";
            track01_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track01_NumericEdit.Tag = "1";
            track01_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track01_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track01_NumericEdit.UpDownEditWidth = 64;
            track01_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track01_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track01_Label
            // 
            resources.ApplyResources(track01_Label, "track01_Label");
            track01_Label.Name = "track01_Label";
            // 
            // track01_C_CheckBox
            // 
            resources.ApplyResources(track01_C_CheckBox, "track01_C_CheckBox");
            track01_C_CheckBox.Name = "track01_C_CheckBox";
            track01_C_CheckBox.UseVisualStyleBackColor = true;
            track01_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track01_S_CheckBox
            // 
            resources.ApplyResources(track01_S_CheckBox, "track01_S_CheckBox");
            track01_S_CheckBox.Name = "track01_S_CheckBox";
            track01_S_CheckBox.UseVisualStyleBackColor = true;
            track01_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track01_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track01_M_CheckBox
            // 
            resources.ApplyResources(track01_M_CheckBox, "track01_M_CheckBox");
            track01_M_CheckBox.Name = "track01_M_CheckBox";
            track01_M_CheckBox.UseVisualStyleBackColor = true;
            track01_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track00_R_Button
            // 
            resources.ApplyResources(track00_R_Button, "track00_R_Button");
            track00_R_Button.Name = "track00_R_Button";
            track00_R_Button.Tag = "0";
            track00_R_Button.UseVisualStyleBackColor = true;
            track00_R_Button.Click += this.OnTrackResetClicked;
            // 
            // track00_NumericEdit
            // 
            resources.ApplyResources(track00_NumericEdit, "track00_NumericEdit");
            track00_NumericEdit.DecimalPlaces = 2;
            track00_NumericEdit.EditMode = BraraTia.SoundFoundation.Windows.Forms.NumericEditMode.DragOrKeyInput;
            track00_NumericEdit.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            track00_NumericEdit.LargeChange = new decimal(new int[] { 1, 0, 0, 65536 });
            track00_NumericEdit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            track00_NumericEdit.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            track00_NumericEdit.MinimumSize = new System.Drawing.Size(90, 23);
            track00_NumericEdit.Name = "track00_NumericEdit";
            track00_NumericEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 131072 });
            track00_NumericEdit.Tag = "0";
            track00_NumericEdit.TickFrequency = new decimal(new int[] { 5, 0, 0, 65536 });
            track00_NumericEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            track00_NumericEdit.UpDownEditWidth = 64;
            track00_NumericEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            track00_NumericEdit.ValueChanged += this.OnTrackVolumeChanged;
            // 
            // track00_Label
            // 
            resources.ApplyResources(track00_Label, "track00_Label");
            track00_Label.Name = "track00_Label";
            // 
            // track00_C_CheckBox
            // 
            resources.ApplyResources(track00_C_CheckBox, "track00_C_CheckBox");
            track00_C_CheckBox.Name = "track00_C_CheckBox";
            track00_C_CheckBox.UseVisualStyleBackColor = true;
            track00_C_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track00_S_CheckBox
            // 
            resources.ApplyResources(track00_S_CheckBox, "track00_S_CheckBox");
            track00_S_CheckBox.Name = "track00_S_CheckBox";
            track00_S_CheckBox.UseVisualStyleBackColor = true;
            track00_S_CheckBox.Click += this.OnTrack_S_CheckBoxClicked;
            track00_S_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // track00_M_CheckBox
            // 
            resources.ApplyResources(track00_M_CheckBox, "track00_M_CheckBox");
            track00_M_CheckBox.Name = "track00_M_CheckBox";
            track00_M_CheckBox.UseVisualStyleBackColor = true;
            track00_M_CheckBox.CheckedChanged += this.OnParameterCheckedChanged;
            // 
            // _viewerNotConnectedError
            // 
            this._viewerNotConnectedError.ContainerControl = this;
            // 
            // PreviewPlayerParameterPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_categoryTab);
            this.Controls.Add(this._labelTarget);
            this.Name = "PreviewPlayerParameterPanel";
            pageBasic.ResumeLayout(false);
            pageOutput.ResumeLayout(false);
            pageSend.ResumeLayout(false);
            _pageFade.ResumeLayout(false);
            _categoryTab.ResumeLayout(false);
            _pageTrack.ResumeLayout(false);
            _pageTrack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._viewerNotConnectedError)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

#pragma warning restore 1591
