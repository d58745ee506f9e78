/*
 * A dockable tool page that shows and edits the parameters of whichever preview player the preview
 * player manager has selected. On load it subscribes to the manager's selection and viewer-sync
 * events, and it unsubscribes when its handle is destroyed. Selection changes, becoming active and
 * loading all go through SetTargetPreviewPlayer, which calls RestoreParameter for the new player
 * before storing it in _previewPlayer. Edits, check boxes and the biquad combo all call
 * UpdateParameter, while reset buttons only write default values into the controls. SynchronizeAll
 * pushes every player's parameters to the manager when the panel is visible, and it shows or
 * clears a warning icon depending on whether the viewer is synchronized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BraraTia.SoundFoundation.Core.Drawing;
using BraraTia.SoundFoundation.Resources;
using BraraTia.SoundFoundation.Windows.Forms;

using BraraTia.SoundFoundation.Projects;

using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Framework.Windows;

namespace BraraTia.SoundMaker.Windows.Forms
{
    // プレビュープレイヤパラメータ パネル
    public partial class PreviewPlayerParameterPanel : DockingPage, IToolWindowPage
    {
        // パネルの名前
        public new const string PageName = "PreviewPlayerParameter";

        /// <summary>
        /// The player being edited, or null when there is no target. SetTargetPreviewPlayer keeps
        /// this null while it calls RestoreParameter and assigns the new player only afterwards.
        /// </summary>
        PreviewPlayerCafe _previewPlayer = null;

        /// <summary>
        /// Current unit for the start offset edit. It starts in milliseconds, and
        /// OnStartOffsetTimeButtonClicked flips it between MSec and Sec through
        /// SetStartOffsetTimeUnit.
        /// </summary>
        private StartOffsetTimeUnit _startOffsetTimeUnit = StartOffsetTimeUnit.MSec;

        //--------------------
        // アップデート ロック
        //--------------------
        bool _updateParameterLocked = false;

        /// <summary>
        /// The biquad choices that the constructor fills and copies into _biquadTypeCombo. The
        /// reset handler also looks up entries in it by BiquadType, so every type offered there
        /// must be added here.
        /// </summary>
        private BiquadTypeItemCollection _biquadTypeItems = new BiquadTypeItemCollection();
        /// <summary>
        /// Holds one editor per track row. InitializeTracks fills it in track order, so index 0 is
        /// track00 and index 15 is track15.
        /// </summary>
        private TrackEditor[] _trackEditors;
        private bool _trackVolumeChangedLocked;

        /// <summary>
        /// Designer component container, created and filled by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Title bar showing which player is targeted. SetTargetPreviewPlayer sets it to the
        /// formatted player index, or to an empty string when there is no target.
        /// </summary>
        private ViewTitleBar _labelTarget;
        /// <summary>
        /// Holds the category pages. OnResize sizes it to the client area, and the constructor
        /// removes the fade page from it.
        /// </summary>
        private System.Windows.Forms.TabControl _categoryTab;
        private System.Windows.Forms.Button _startOffsetTimeReset;
        private System.Windows.Forms.Button _lpfFrequencyReset;
        private System.Windows.Forms.Button _surroundPanReset;
        private System.Windows.Forms.Button _panReset;
        private System.Windows.Forms.Button _pitchReset;
        private System.Windows.Forms.Button _volumeReset;
        private System.Windows.Forms.Button _startOffsetTimeUnitButton;
        private NumericEdit _volumeEdit;
        private NumericEdit _pitchEdit;
        private NumericEdit _panEdit;
        private NumericEdit _surroundPanEdit;
        private NumericEdit _startOffsetTimeEdit;
        private NumericEdit _lpfFrequencyEdit;
        private System.Windows.Forms.Button _remote4OutReset;
        private System.Windows.Forms.Button _remote3OutReset;
        private System.Windows.Forms.Button _remote2OutReset;
        private System.Windows.Forms.Button _remote1OutReset;
        private System.Windows.Forms.Button _mainOutReset;
        private NumericEdit _remote4VolumeEdit;
        private NumericEdit _remote3VolumeEdit;
        private NumericEdit _remote2VolumeEdit;
        private NumericEdit _remote1VolumeEdit;
        private NumericEdit _mainVolumeEdit;
        private System.Windows.Forms.CheckBox _mainOutEnabledCheck;
        private System.Windows.Forms.CheckBox _remote4OutEnabledCheck;
        private System.Windows.Forms.CheckBox _remote3OutEnabledCheck;
        private System.Windows.Forms.CheckBox _remote2OutEnabledCheck;
        private System.Windows.Forms.CheckBox _remote1OutEnabledCheck;
        private System.Windows.Forms.Button _effectAuxCSendReset;
        private System.Windows.Forms.Button _effectAuxBSendReset;
        private System.Windows.Forms.Button _effectAuxASendReset;
        private System.Windows.Forms.Button _mainSendReset;
        private NumericEdit _effectAuxCSendEdit;
        private NumericEdit _effectAuxBSendEdit;
        private NumericEdit _effectAuxASendEdit;
        private NumericEdit _mainSendEdit;
        private System.Windows.Forms.Button _pauseFadeFramesReset;
        private System.Windows.Forms.Button _fadeOutFramesReset;
        private System.Windows.Forms.Button _fadeInFramesReset;
        private NumericEdit _fadeInFramesEdit;
        private NumericEdit _fadeOutFramesEdit;
        private NumericEdit _pauseFadeFramesEdit;
        /// <summary>
        /// Shows a warning icon on the whole panel while the viewer is not synchronized.
        /// SynchronizeAll and SynchronizeThis check it for null before using it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider _viewerNotConnectedError;
        /// <summary>
        /// Lists the entries of _biquadTypeItems in the order they were added. The constructor
        /// selects index 0, which is None.
        /// </summary>
        private System.Windows.Forms.ComboBox _biquadTypeCombo;
        private System.Windows.Forms.Button _biquadValueReset;
        private System.Windows.Forms.Button _biquadTypeReset;
        private NumericEdit _biquadValueEdit;
        private System.Windows.Forms.Button drcOutReset;
        private NumericEdit drcVolumeEdit;
        private System.Windows.Forms.CheckBox drcOutEnabledCheck;
        /// <summary>
        /// The constructor removes this page from _categoryTab. Its fade edits are still created by
        /// InitializeComponent, but no tab shows them.
        /// </summary>
        private System.Windows.Forms.TabPage _pageFade;
        private System.Windows.Forms.TabPage _pageTrack;
        private System.Windows.Forms.Button track_AllResetButton;
        private System.Windows.Forms.Button track_C_ResetButton;
        private System.Windows.Forms.Button track_S_ResetButton;
        private System.Windows.Forms.Button track_M_ResetButton;
        private System.Windows.Forms.Button track15_R_Button;
        private NumericEdit track15_NumericEdit;
        private System.Windows.Forms.Label track15_Label;
        private System.Windows.Forms.CheckBox track15_C_CheckBox;
        private System.Windows.Forms.CheckBox track15_S_CheckBox;
        private System.Windows.Forms.CheckBox track15_M_CheckBox;
        private System.Windows.Forms.Button track14_R_Button;
        private NumericEdit track14_NumericEdit;
        private System.Windows.Forms.Label track14_Label;
        private System.Windows.Forms.CheckBox track14_C_CheckBox;
        private System.Windows.Forms.CheckBox track14_S_CheckBox;
        private System.Windows.Forms.CheckBox track14_M_CheckBox;
        private System.Windows.Forms.Button track13_R_Button;
        private NumericEdit track13_NumericEdit;
        private System.Windows.Forms.Label track13_Label;
        private System.Windows.Forms.CheckBox track13_C_CheckBox;
        private System.Windows.Forms.CheckBox track13_S_CheckBox;
        private System.Windows.Forms.CheckBox track13_M_CheckBox;
        private System.Windows.Forms.Button track12_R_Button;
        private NumericEdit track12_NumericEdit;
        private System.Windows.Forms.Label track12_Label;
        private System.Windows.Forms.CheckBox track12_C_CheckBox;
        private System.Windows.Forms.CheckBox track12_S_CheckBox;
        private System.Windows.Forms.CheckBox track12_M_CheckBox;
        private System.Windows.Forms.Button track11_R_Button;
        private NumericEdit track11_NumericEdit;
        private System.Windows.Forms.Label track11_Label;
        private System.Windows.Forms.CheckBox track11_C_CheckBox;
        private System.Windows.Forms.CheckBox track11_S_CheckBox;
        private System.Windows.Forms.CheckBox track11_M_CheckBox;
        private System.Windows.Forms.Button track10_R_Button;
        private NumericEdit track10_NumericEdit;
        private System.Windows.Forms.Label track10_Label;
        private System.Windows.Forms.CheckBox track10_C_CheckBox;
        private System.Windows.Forms.CheckBox track10_S_CheckBox;
        private System.Windows.Forms.CheckBox track10_M_CheckBox;
        private System.Windows.Forms.Button track09_R_Button;
        private NumericEdit track09_NumericEdit;
        private System.Windows.Forms.Label track09_Label;
        private System.Windows.Forms.CheckBox track09_C_CheckBox;
        private System.Windows.Forms.CheckBox track09_S_CheckBox;
        private System.Windows.Forms.CheckBox track09_M_CheckBox;
        private System.Windows.Forms.Button track08_R_Button;
        private NumericEdit track08_NumericEdit;
        private System.Windows.Forms.Label track08_Label;
        private System.Windows.Forms.CheckBox track08_C_CheckBox;
        private System.Windows.Forms.CheckBox track08_S_CheckBox;
        private System.Windows.Forms.CheckBox track08_M_CheckBox;
        private System.Windows.Forms.Button track07_R_Button;
        private NumericEdit track07_NumericEdit;
        private System.Windows.Forms.Label track07_Label;
        private System.Windows.Forms.CheckBox track07_C_CheckBox;
        private System.Windows.Forms.CheckBox track07_S_CheckBox;
        private System.Windows.Forms.CheckBox track07_M_CheckBox;
        private System.Windows.Forms.Button track06_R_Button;
        private NumericEdit track06_NumericEdit;
        private System.Windows.Forms.Label track06_Label;
        private System.Windows.Forms.CheckBox track06_C_CheckBox;
        private System.Windows.Forms.CheckBox track06_S_CheckBox;
        private System.Windows.Forms.CheckBox track06_M_CheckBox;
        private System.Windows.Forms.Button track05_R_Button;
        private NumericEdit track05_NumericEdit;
        private System.Windows.Forms.Label track05_Label;
        private System.Windows.Forms.CheckBox track05_C_CheckBox;
        private System.Windows.Forms.CheckBox track05_S_CheckBox;
        private System.Windows.Forms.CheckBox track05_M_CheckBox;
        private System.Windows.Forms.Button track04_R_Button;
        private NumericEdit track04_NumericEdit;
        private System.Windows.Forms.Label track04_Label;
        private System.Windows.Forms.CheckBox track04_C_CheckBox;
        private System.Windows.Forms.CheckBox track04_S_CheckBox;
        private System.Windows.Forms.CheckBox track04_M_CheckBox;
        private System.Windows.Forms.Button track03_R_Button;
        private NumericEdit track03_NumericEdit;
        private System.Windows.Forms.Label track03_Label;
        private System.Windows.Forms.CheckBox track03_C_CheckBox;
        private System.Windows.Forms.CheckBox track03_S_CheckBox;
        private System.Windows.Forms.CheckBox track03_M_CheckBox;
        private System.Windows.Forms.Button track02_R_Button;
        private NumericEdit track02_NumericEdit;
        private System.Windows.Forms.Label track02_Label;
        private System.Windows.Forms.CheckBox track02_C_CheckBox;
        private System.Windows.Forms.CheckBox track02_S_CheckBox;
        private System.Windows.Forms.CheckBox track02_M_CheckBox;
        private System.Windows.Forms.Button track01_R_Button;
        private NumericEdit track01_NumericEdit;
        private System.Windows.Forms.Label track01_Label;
        private System.Windows.Forms.CheckBox track01_C_CheckBox;
        private System.Windows.Forms.CheckBox track01_S_CheckBox;
        private System.Windows.Forms.CheckBox track01_M_CheckBox;
        private System.Windows.Forms.Button track00_R_Button;
        private NumericEdit track00_NumericEdit;
        private System.Windows.Forms.Label track00_Label;
        private System.Windows.Forms.CheckBox track00_C_CheckBox;
        private System.Windows.Forms.CheckBox track00_S_CheckBox;
        private System.Windows.Forms.CheckBox track00_M_CheckBox;
        private System.Windows.Forms.Button track_C_Button;
        private System.Windows.Forms.Button track_S_Button;
        private System.Windows.Forms.Button track_M_Button;
        private System.Windows.Forms.Button _drcPanReset;
        private NumericEdit _drcPanEdit;
        private System.Windows.Forms.Button mainPanReset;
        private NumericEdit mainPanEdit;
        private System.Windows.Forms.Button mainSurroundPanReset;
        private System.Windows.Forms.Button drcSurroundPanReset;
        private NumericEdit mainSurroundPanEdit;
        private NumericEdit drcSurroundPanEdit;
        private System.Windows.Forms.Button mainEffectAuxCSendReset;
        private System.Windows.Forms.Button mainEffectAuxBSendReset;
        private System.Windows.Forms.Button mainEffectAuxASendReset;
        private System.Windows.Forms.Button mainMainSendReset;
        private NumericEdit mainEffectAuxCSendEdit;
        private NumericEdit mainEffectAuxBSendEdit;
        private NumericEdit mainEffectAuxASendEdit;
        private NumericEdit mainMainSendEdit;
        private System.Windows.Forms.Button drcEffectAuxCSendReset;
        private System.Windows.Forms.Button drcEffectAuxBSendReset;
        private System.Windows.Forms.Button drcEffectAuxASendReset;
        private System.Windows.Forms.Button drcMainSendReset;
        private NumericEdit drcEffectAuxCSendEdit;
        private NumericEdit drcEffectAuxBSendEdit;
        private NumericEdit drcEffectAuxASendEdit;
        private NumericEdit drcMainSendEdit;

        //---------------------------------------
        // プレビュープレイヤ マネージャへのプロパティ
        //---------------------------------------
        protected PreviewPlayerManagerCafe PreviewPlayerManager
        {
            // Reads the singleton on every access, so this panel keeps no reference of its own to
            // the manager.
            get
            {
                return PreviewManagerCafe.Instance.PreviewPlayerManager;
            }
        }

        //-------------
        // コンストラクタ
        //-------------
        public PreviewPlayerParameterPanel()
            : base(PageName)
        {
            // InitializeTracks must run after this call because it passes the designer-created
            // track controls to each TrackEditor. Before this call those fields are still null.
            InitializeComponent();
            InitializeTracks();

            // Uses the localized tool window name as the page caption.
            this.Text = BraraTia.SoundMaker.Framework.Resources.MessageResource.ToolWindowName_PreviewPlayerParameter;

            {
                // The order of these adds sets the order of the combo entries. None goes first
                // because the constructor later selects index 0.
                _biquadTypeItems.Add(new BiquadTypeItem(BraraTia.SoundFoundation.Resources.MessageResource.Label_BiquadType_None, BiquadType.None));
                _biquadTypeItems.Add(new BiquadTypeItem(BraraTia.SoundFoundation.Resources.MessageResource.Label_BiquadType_INHERIT, BiquadType.Inherit));
                _biquadTypeItems.Add(new BiquadTypeItem(BraraTia.SoundFoundation.Resources.MessageResource.Label_BiquadType_LPF, BiquadType.Lowpass));
                _biquadTypeItems.Add(new BiquadTypeItem(BraraTia.SoundFoundation.Resources.MessageResource.Label_BiquadType_HPF, BiquadType.Highpass));
                _biquadTypeItems.Add(new BiquadTypeItem(BraraTia.SoundFoundation.Resources.MessageResource.Label_BiquadType_BPF512, BiquadType.BPF512));
                _biquadTypeItems.Add(new BiquadTypeItem(BraraTia.SoundFoundation.Resources.MessageResource.Label_BiquadType_BPF1024, BiquadType.BPF1024));
                _biquadTypeItems.Add(new BiquadTypeItem(BraraTia.SoundFoundation.Resources.MessageResource.Label_BiquadType_BPF2048, BiquadType.BPF2048));
            }

            // キャプションの構成部品を作成
            Image = BitmapEx.MakeNewTransparent(ImageResource.BitmapIconPreviewPlayerParamWindow, UIServiceBase.TransparentColor);

            // フローティングウィンドウの初期設定
            DockVisible = false;
            // Width adds the frame border on both sides. Height adds the caption and the border
            // above and below. A 200 x 300 panel with a 4 px border and a 23 px caption floats at
            // 208 x 331.
            FloatingBounds = new Rectangle(
                -1,
                -1,
                Width + SystemInformation.FrameBorderSize.Width * 2,
                Height + SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Height * 2
              );

            // プリセットアイテムをコンボボックスに登録
            foreach (BiquadTypeItem item in _biquadTypeItems)
            {
                // Copies each choice into the combo, so the combo's indices match the collection's
                // order.
                _biquadTypeCombo.Items.Add(item);
            }
            // Starts the combo on the first entry, None, which is also the value the biquad reset
            // restores.
            _biquadTypeCombo.SelectedIndex = 0;

            // Fmgrのプレビュープレイヤー作成に合わせて、フェードタブを削除
            _categoryTab.TabPages.Remove(_pageFade);
        }

        //-------------------
        // ビューア同期状態の変更
        //-------------------
        void OnViewerSynchronousChanged(object sender, EventArgs e)
        {
            // Any change in viewer sync resends all parameters and refreshes the warning icon.
            SynchronizeAll();
        }

        //-------------------------
        // プレビュープレイヤの選択状態の変更
        //-------------------------
        void OnPreviewPlayerSelectionChanged(object sender, EventArgs e)
        {
            // Follows the manager's selection, which may be null. SetTargetPreviewPlayer returns
            // early when the selection is already the target.
            SetTargetPreviewPlayer(PreviewPlayerManager.SelectedPreviewPlayer);
        }

        //----------------------
        // パラメータ エディットの変更
        //----------------------
        private void OnParameterEditValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Every numeric edit bound to this handler sends its change through the single
            // UpdateParameter path.
            UpdateParameter();
        }

        //--------------------------
        // パラメータ チェック フラグの変更
        //--------------------------
        private void OnParameterCheckedChanged(object sender, System.EventArgs e)
        {
            // Check boxes share the same update path as the numeric edits.
            UpdateParameter();
        }

        private void OnBiquadTypeChanged(object sender, System.EventArgs e)
        {
            // A change in the combo selection also goes through UpdateParameter, including the
            // change made when the reset button selects None.
            UpdateParameter();
        }

        //--------------------------
        // 開始オフセット時間 単位ボタン押下
        //--------------------------
        void OnStartOffsetTimeButtonClicked(object sender, System.EventArgs e)
        {
            // Toggles between the two units. Any other unit value matches no case and leaves the
            // unit unchanged.
            switch (_startOffsetTimeUnit)
            {
                case StartOffsetTimeUnit.MSec:
                    SetStartOffsetTimeUnit(StartOffsetTimeUnit.Sec);
                    break;
                case StartOffsetTimeUnit.Sec:
                    SetStartOffsetTimeUnit(StartOffsetTimeUnit.MSec);
                    break;
            }
        }

        //-----------------
        // リセット ボタン押下
        //-----------------
        private void OnResetClicked(object sender, System.EventArgs e)
        {
            // Each reset button is told apart by its string Tag. A tag that matches no case does
            // nothing, and this handler never calls UpdateParameter itself.
            Button button = sender as Button;
            switch (button.Tag as string)
            {
                //--- 再生エフェクト ---
                case "volume":
                    // Volume and pitch reset to 1, while the pan, surround pan, LPF, biquad value
                    // and start offset resets below set 0.
                    _volumeEdit.Value = Convert.ToDecimal(1f);
                    break;

                case "pitch":
                    _pitchEdit.Value = Convert.ToDecimal(1f);
                    break;

                case "pan":
                    _panEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "surroundPan":
                    _surroundPanEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "mainPan":
                    mainPanEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "mainSurroundPan":
                    mainSurroundPanEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "drcPan":
                    _drcPanEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "drcSurroundPan":
                    drcSurroundPanEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "lpfFrequency":
                    _lpfFrequencyEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "biquadType":
                    // Selects the None entry through the collection's BiquadType lookup, not by
                    // index, so the combo order does not matter here.
                    _biquadTypeCombo.SelectedItem = _biquadTypeItems[BiquadType.None];
                    break;

                case "biquadValue":
                    _biquadValueEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "startOffsetTime":
                    // The start offset goes back to zero whether the unit is seconds or
                    // milliseconds.
                    _startOffsetTimeEdit.Value = 0;
                    break;

                //--- 出力先 ---
                case "mainOut":
                    // The main and DRC outputs reset to enabled, while remote outputs 1 to 4 reset
                    // to disabled. Every output resets its volume to 1.
                    _mainOutEnabledCheck.Checked = true;
                    _mainVolumeEdit.Value = Convert.ToDecimal(1f);
                    break;

                case "drcOut":
                    drcOutEnabledCheck.Checked = true;
                    drcVolumeEdit.Value = Convert.ToDecimal(1f);
                    break;

                case "remote1Out":
                    // A remote output reset leaves the check box off, but it still sets the volume
                    // back to 1 so the value is correct when the output is turned on again.
                    _remote1OutEnabledCheck.Checked = false;
                    _remote1VolumeEdit.Value = Convert.ToDecimal(1f);
                    break;

                case "remote2Out":
                    _remote2OutEnabledCheck.Checked = false;
                    _remote2VolumeEdit.Value = Convert.ToDecimal(1f);
                    break;

                case "remote3Out":
                    _remote3OutEnabledCheck.Checked = false;
                    _remote3VolumeEdit.Value = Convert.ToDecimal(1f);
                    break;

                case "remote4Out":
                    _remote4OutEnabledCheck.Checked = false;
                    _remote4VolumeEdit.Value = Convert.ToDecimal(1f);
                    break;

                //--- 出力先 ---
                case "mainSend":
                    // Every send level, including the main- and DRC-prefixed sends, resets to 0.
                    _mainSendEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "effectAuxASend":
                    _effectAuxASendEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "effectAuxBSend":
                    _effectAuxBSendEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "effectAuxCSend":
                    _effectAuxCSendEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "mainMainSend":
                    mainMainSendEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "mainEffectAuxASend":
                    mainEffectAuxASendEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "mainEffectAuxBSend":
                    mainEffectAuxBSendEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "mainEffectAuxCSend":
                    mainEffectAuxCSendEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "drcMainSend":
                    drcMainSendEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "drcEffectAuxASend":
                    drcEffectAuxASendEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "drcEffectAuxBSend":
                    drcEffectAuxBSendEdit.Value = Convert.ToDecimal(0f);
                    break;

                case "drcEffectAuxCSend":
                    drcEffectAuxCSendEdit.Value = Convert.ToDecimal(0f);
                    break;

                // The fade frame resets stay wired even though the constructor removes the fade
                // page from the tabs.
                case "fadeInFrames":
                    _fadeInFramesEdit.Value = 0;
                    break;

                case "fadeOutFrames":
                    _fadeOutFramesEdit.Value = 0;
                    break;

                case "pauseFadeFrames":
                    _pauseFadeFramesEdit.Value = 0;
                    break;
            }
        }

        //------------
        // ロード時
        //------------
        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, and then this panel hooks into the manager.
            base.OnLoad(e);

            // ビューア同期状態の変更イベントを登録
            PreviewPlayerManager.PreviewPlayerSelectChanged += OnPreviewPlayerSelectionChanged;
            // The same two handlers are removed in OnHandleDestroyed. That stops the singleton
            // manager from calling a panel whose handle is gone.
            PreviewPlayerManager.ViewerSynchronousChanged += OnViewerSynchronousChanged;

            // When nothing is selected at load, no target is set, and the edits keep whatever
            // state they already have.
            if (PreviewPlayerManager.SelectedPreviewPlayer != null)
            {
                SetTargetPreviewPlayer(PreviewPlayerManager.SelectedPreviewPlayer);
            }
        }

        //------------
        // ハンドル破棄
        //------------
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unsubscribes from the same events that OnLoad subscribed to, matching them one for
            // one.
            PreviewPlayerManager.PreviewPlayerSelectChanged -= OnPreviewPlayerSelectionChanged;
            PreviewPlayerManager.ViewerSynchronousChanged -= OnViewerSynchronousChanged;

            base.OnHandleDestroyed(e);
        }

        //---------------------
        // アクティブ状態の変化時
        //---------------------
        protected override void OnActiveChanged(EventArgs e)
        {
            // Deactivation just forwards to the base and does not change the target.
            if (!Active)
            {
                base.OnActiveChanged(e);
                return;
            }

            // Becoming active re-targets the current selection. Deactivation only calls the base
            // above.
            if (PreviewPlayerManager != null && PreviewPlayerManager.SelectedPreviewPlayer != null)
            {
                // Re-targets the current selection on activation. SetTargetPreviewPlayer returns
                // early when the selection is unchanged, so this does no extra work in that case.
                SetTargetPreviewPlayer(PreviewPlayerManager.SelectedPreviewPlayer);
            }

            // On activation the target is refreshed before the base handler runs.
            base.OnActiveChanged(e);
        }

        //-------------
        // 表示状態の変化
        //-------------
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base runs first so that Visible already holds its new value when SynchronizeAll
            // checks it.
            base.OnVisibleChanged(e);

            // Showing the panel resends all parameters. Hiding it only refreshes the warning,
            // because SynchronizeAll sends parameters only while Visible.
            SynchronizeAll();
        }

        //-----------------
        // サイズ変更時の処理
        //-----------------
        protected override void OnResize(EventArgs e)
        {
            // Suspends layout so the base resize and the tab resize finish before any layout pass
            // runs.
            SuspendLayout();
            base.OnResize(e);

            // Guards the case where OnResize runs before the tab control has been created.
            if (_categoryTab != null)
            {
                // Leaves a margin of 6 px in width and 31 px in height. For example, a 300 x 400
                // client area gives a 294 x 369 tab control.
                _categoryTab.Size = new Size(ClientRectangle.Width - 6, ClientRectangle.Height - 31);
            }

            ResumeLayout();
        }

        //-------------------
        // トラック関連の初期化
        //-------------------
        private void InitializeTracks()
        {
            // Each TrackEditor takes one row's numeric edit and its M, S and C check boxes, always
            // in that order.
            _trackEditors = new TrackEditor[]
            {
                new TrackEditor( track00_NumericEdit, track00_M_CheckBox, track00_S_CheckBox, track00_C_CheckBox),
                new TrackEditor( track01_NumericEdit, track01_M_CheckBox, track01_S_CheckBox, track01_C_CheckBox),
                new TrackEditor( track02_NumericEdit, track02_M_CheckBox, track02_S_CheckBox, track02_C_CheckBox),
                new TrackEditor( track03_NumericEdit, track03_M_CheckBox, track03_S_CheckBox, track03_C_CheckBox),
                new TrackEditor( track04_NumericEdit, track04_M_CheckBox, track04_S_CheckBox, track04_C_CheckBox),
                new TrackEditor( track05_NumericEdit, track05_M_CheckBox, track05_S_CheckBox, track05_C_CheckBox),
                new TrackEditor( track06_NumericEdit, track06_M_CheckBox, track06_S_CheckBox, track06_C_CheckBox),
                new TrackEditor( track07_NumericEdit, track07_M_CheckBox, track07_S_CheckBox, track07_C_CheckBox),
                new TrackEditor( track08_NumericEdit, track08_M_CheckBox, track08_S_CheckBox, track08_C_CheckBox),
                new TrackEditor( track09_NumericEdit, track09_M_CheckBox, track09_S_CheckBox, track09_C_CheckBox),
                new TrackEditor( track10_NumericEdit, track10_M_CheckBox, track10_S_CheckBox, track10_C_CheckBox),
                new TrackEditor( track11_NumericEdit, track11_M_CheckBox, track11_S_CheckBox, track11_C_CheckBox),
                new TrackEditor( track12_NumericEdit, track12_M_CheckBox, track12_S_CheckBox, track12_C_CheckBox),
                new TrackEditor( track13_NumericEdit, track13_M_CheckBox, track13_S_CheckBox, track13_C_CheckBox),
                new TrackEditor( track14_NumericEdit, track14_M_CheckBox, track14_S_CheckBox, track14_C_CheckBox),
                new TrackEditor( track15_NumericEdit, track15_M_CheckBox, track15_S_CheckBox, track15_C_CheckBox),
            };
        }

        //-------------
        // パラメータ同期
        //-------------
        private void SynchronizeAll()
        {
            // Hidden panels skip the push to the manager but still update the warning icon below.
            if (Visible)
            {
                PreviewPlayerManager.SetAllPreviewPlayerParameters();
            }

            // The warning step is skipped when there is no error provider.
            if (_viewerNotConnectedError == null) return;

            // The warning is attached to the panel itself, not to one control.
            if (!PreviewPlayerManager.IsSynchronizedViewer)
            {
                // A negative padding equal to the icon width pulls the icon inward. With a 16 px
                // icon the padding is -16, so the icon sits inside the top-left corner instead of
                // outside it.
                _viewerNotConnectedError.SetIconAlignment(this, ErrorIconAlignment.TopLeft);
                _viewerNotConnectedError.SetIconPadding(this, -_viewerNotConnectedError.Icon.Width);
                _viewerNotConnectedError.SetError(this, BraraTia.SoundMaker.Resources.MessageResource.Message_ThisControlIsViewerOnly);
            }
            else
            {
                // Clear removes all errors this provider shows, which here is only the panel's own
                // warning.
                _viewerNotConnectedError.Clear();
            }
        }

        //-------------
        // パラメータ同期
        //-------------
        private void SynchronizeThis()
        {
            // Sends only the current player's parameters. This needs _previewPlayer to be non-null
            // whenever the panel is visible.
            if (Visible)
            {
                _previewPlayer.SetParameter();
            }

            // The warning handling below is the same as in SynchronizeAll.
            if (_viewerNotConnectedError == null) return;

            if (!PreviewPlayerManager.IsSynchronizedViewer)
            {
                _viewerNotConnectedError.SetIconAlignment(this, ErrorIconAlignment.TopLeft);
                _viewerNotConnectedError.SetIconPadding(this, -_viewerNotConnectedError.Icon.Width);
                _viewerNotConnectedError.SetError(this, BraraTia.SoundMaker.Resources.MessageResource.Message_ThisControlIsViewerOnly);
            }
            else
            {
                _viewerNotConnectedError.Clear();
            }
        }

        //----------------
        // 対象を設定
        //----------------
        private void SetTargetPreviewPlayer(PreviewPlayerCafe target)
        {
            // Returns early when the target is unchanged, and that includes null replacing null.
            // In that case nothing is restored and the label keeps its text.
            if (target == _previewPlayer)
            {
                return;
            }

            // Clears the target first, so anything that reads _previewPlayer while
            // RestoreParameter runs sees no target.
            _previewPlayer = null;

            // Runs with the new target, which may be null, before that target becomes current.
            RestoreParameter(target);

            _previewPlayer = target;

            if (_previewPlayer == null)
            {
                // When there is no target, InvalidateEdit is called on the edits and the title is
                // blanked.
                InvalidateEdit();
                _labelTarget.Text = "";
            }
            else
            {
                // The title shows the target player's Index inserted into the localized format
                // string.
                _labelTarget.Text = string.Format(BraraTia.SoundMaker.Resources.MessageResource.Label_PreviewPlayerParameter, target.Index);
            }
        }
    }
}
