/*
 * A docking tool-window page that hosts two EffectControlPane instances, one on each device tab
 * (TV and DRC0), and keeps them in step with the shared effect manager, preview player manager and
 * project service. The constructor builds the layout, sets the title, icon, hidden dock state and
 * floating size, and routes each pane's ChangePresets to a single handler. OnLoad subscribes to
 * the service events and initializes each pane with its device's parameter sets, and
 * OnHandleDestroyed removes those subscriptions. The pane on the selected tab is synchronized on
 * visibility change, tab selection, effect parameter changes and viewer synchronous changes, but
 * only while the page is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Core.Drawing;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Framework.Windows;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Preview;

namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// 音データ作成支援ツールのツール・ウィンドウのエフェクト・エディタを表示するクラスです。
    /// </summary>
    public class EffectPanel : DockingPage, IToolWindowPage
    {
        /// <summary>
        /// ページの名前を取得します。
        /// </summary>
        public const string PageName = "Effect";

        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl_Device;
        private TabPage tabPage_TV;
        private TabPage tabPage_DRC0;
        private EffectControlPane effectControlPane_TV;
        private EffectControlPane effectControlPane_DRC0;

        /// <summary>
        /// EffectPanel クラスのインスタンスを初期化します。
        /// </summary>
        public EffectPanel()
            : base(PageName)
        {
            InitializeComponent();

            Text = MessageResource.ToolWindowName_Effect;
            Image = BitmapEx.MakeNewTransparent(ImageResource.BitmapIconEffectWindow, UIServiceBase.TransparentColor);
            DockVisible = false;
            // The floating size adds two frame borders to the width and a caption plus two frame
            // borders to the height. For example, a width of 300 with a border of 4 gives 308.
            FloatingBounds = new Rectangle(-1, -1, Width + SystemInformation.FrameBorderSize.Width * 2, Height + SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Height * 2);

            // Both panes share one handler, so a change reported by either pane refreshes the
            // preset menus of both.
            effectControlPane_TV.ChangePresets += ChangePresets;
            effectControlPane_DRC0.ChangePresets += ChangePresets;
        }

        /// <summary>
        /// Maps the selected tab to its pane and falls back to the TV pane when neither tab is
        /// selected, so callers always get a non-null pane.
        /// </summary>
        private EffectControlPane CurrentEffectControlPane
        {
            get
            {
                if (tabControl_Device.SelectedTab == tabPage_TV)
                {
                    return effectControlPane_TV;
                }

                if (tabControl_Device.SelectedTab == tabPage_DRC0)
                {
                    return effectControlPane_DRC0;
                }

                return effectControlPane_TV;
            }
        }

        /// <summary>
        /// These accessors read the singletons on every access rather than caching them.
        /// </summary>
        private EffectManagerCafe EffectManager
        {
            get
            {
                return PreviewManagerCafe.Instance.EffectManager;
            }
        }

        private PreviewPlayerManagerCafe PreviewPlayerManager
        {
            get
            {
                return PreviewManagerCafe.Instance.PreviewPlayerManager;
            }
        }

        private BraraTia.SoundMaker.Configurations.PresetConfigurationCafe PresetConfiguration
        {
            get
            {
                return FormsApplicationCafe.Instance.PresetConfiguration;
            }
        }

        /// <summary>
        /// プロジェクトが開かれた後に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント・ハンドラを呼び出した対象オブジェクト。</param>
        /// <param name="e">イベント・データを格納しているクラス。</param>
        private void OnProjectOpened(object sender, EventArgs e)
        {
            // After a project opens, both panes rebuild their preset menus and reset their item
            // text.
            effectControlPane_TV.UpdatePresets();
            effectControlPane_DRC0.UpdatePresets();

            effectControlPane_TV.ResetItemText();
            effectControlPane_DRC0.ResetItemText();
        }

        /// <summary>
        /// プロジェクトが閉じられる前に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント・ハンドラを呼び出した対象オブジェクト。</param>
        /// <param name="e">イベント・データを格納しているクラス。</param>
        private void OnProjectClosing(object sender, EventArgs e)
        {
            // Preset menus are cleared while the project is still closing, before it is gone.
            effectControlPane_TV.ClearPresets();
            effectControlPane_DRC0.ClearPresets();

            effectControlPane_TV.ResetItemText();
            effectControlPane_DRC0.ResetItemText();
        }

        /// <summary>
        /// 同期表示設定が変更された後に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント・ハンドラを呼び出した対象オブジェクト。</param>
        /// <param name="e">イベント・データを格納しているクラス。</param>
        private void OnViewerSynchronousChanged(object sender, EventArgs e)
        {
            // A hidden page skips the work here; OnVisibleChanged synchronizes it when it is shown
            // again.
            if (Visible)
            {
                CurrentEffectControlPane.Synchronize();
            }
        }

        /// <summary>
        /// エフェクトのパラメータが変更された後に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント・ハンドラを呼び出した対象オブジェクト。</param>
        /// <param name="e">イベント・データを格納しているクラス。</param>
        private void OnEffectParameterChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                CurrentEffectControlPane.Synchronize();
            }
        }

        /// <summary>
        /// OnInitialized の後に呼ばれるメソッドです。
        /// </summary>
        /// <param name="e">イベント引数。</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // イベント・ハンドラを追加します。
            EffectManager.EffectParameterChanged += OnEffectParameterChanged;
            // These handlers are added with new EventHandler but removed in OnHandleDestroyed with
            // method groups; delegates compare equal by target and method, so the removal still
            // matches.
            FormsApplicationCafe.Instance.ProjectService.Opened += new EventHandler(OnProjectOpened);
            FormsApplicationCafe.Instance.ProjectService.Closing += new EventHandler(OnProjectClosing);
            PreviewPlayerManager.ViewerSynchronousChanged += OnViewerSynchronousChanged;

            // パラメータに初期値を設定します。
            effectControlPane_TV.PreviewPlayerManager = PreviewPlayerManager;
            effectControlPane_TV.PresetConfiguration = PresetConfiguration;
            // Each pane receives the player manager and preset configuration before Initialize,
            // which is passed the device's numeric id from DeviceTypeToUint together with that
            // device's parameter sets.
            effectControlPane_TV.Initialize(EffectManager.DeviceTypeToUint(DeviceType.TV), EffectManager.ParameterSets(DeviceType.TV));

            effectControlPane_DRC0.PreviewPlayerManager = PreviewPlayerManager;
            effectControlPane_DRC0.PresetConfiguration = PresetConfiguration;
            effectControlPane_DRC0.Initialize(EffectManager.DeviceTypeToUint(DeviceType.DRC0), EffectManager.ParameterSets(DeviceType.DRC0));

            // プロジェクトが開かれていれば、プリセットの一覧メニューを更新します。
            if (FormsApplicationCafe.Instance.ProjectService.ProjectDocument != null)
            {
                // A project opened before this page loaded raised Opened before the subscription
                // existed, so the menus are filled here instead.
                effectControlPane_TV.UpdatePresets();
                effectControlPane_DRC0.UpdatePresets();
            }
        }

        /// <summary>
        /// OnHandleDestroyed の後に呼ばれるメソッドです。
        /// </summary>
        /// <param name="e">イベント引数。</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Handlers on the long-lived preview and project services are removed so they do not
            // keep this destroyed panel alive or call into it.
            EffectManager.EffectParameterChanged -= OnEffectParameterChanged;
            PreviewPlayerManager.ViewerSynchronousChanged -= OnViewerSynchronousChanged;
            FormsApplicationCafe.Instance.ProjectService.Opened -= OnProjectOpened;
            FormsApplicationCafe.Instance.ProjectService.Closing -= OnProjectClosing;
            // The base handler runs only after every service subscription has been removed.
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// OnVisibleChanged の後に呼ばれるメソッドです。
        /// </summary>
        /// <param name="e">イベント引数。</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base class handles the visibility change first; the current pane is then
            // synchronized only if the page became visible.
            base.OnVisibleChanged(e);

            // 表示時にはパラメータを同期します。
            if (Visible)
            {
                CurrentEffectControlPane.Synchronize();
            }
        }

        /// <summary>
        /// Selected の後に呼ばれるメソッドです。
        /// </summary>
        /// <param name="sender">イベント・ハンドラを呼び出した対象オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void OnSelected(object sender, TabControlEventArgs e)
        {
            // 表示時にはパラメータを同期します。
            if (Visible)
            {
                // Switching tabs changes the pane returned by CurrentEffectControlPane, so the
                // newly shown device is synchronized.
                CurrentEffectControlPane.Synchronize();
            }
        }

        /// <summary>
        /// プリセットの一覧メニューが更新されたときに呼び出されます。
        /// </summary>
        /// <param name="sender">イベント・ハンドラを呼び出した対象オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void ChangePresets(object sender, EventArgs e)
        {
            // Both menus are rebuilt whichever pane raised the event, so the two device tabs
            // always list the same presets.
            effectControlPane_TV.UpdatePresets();
            effectControlPane_DRC0.UpdatePresets();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: TV is the first tab and selected at index 0, the Selected handler is
        /// wired here, and the pane services left null here are supplied in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectPanel));
            this.tabControl_Device = new TabControl();
            this.tabPage_TV = new TabPage();
            this.effectControlPane_TV = new EffectControlPane();
            this.tabPage_DRC0 = new TabPage();
            this.effectControlPane_DRC0 = new EffectControlPane();
            this.tabControl_Device.SuspendLayout();
            this.tabPage_TV.SuspendLayout();
            this.tabPage_DRC0.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControl_Device
            //
            resources.ApplyResources(this.tabControl_Device, "tabControl_Device");
            this.tabControl_Device.Controls.Add(this.tabPage_TV);
            this.tabControl_Device.Controls.Add(this.tabPage_DRC0);
            this.tabControl_Device.Name = "tabControl_Device";
            this.tabControl_Device.SelectedIndex = 0;
            this.tabControl_Device.Selected += new TabControlEventHandler(this.OnSelected);
            //
            // tabPage_TV
            //
            this.tabPage_TV.Controls.Add(this.effectControlPane_TV);
            resources.ApplyResources(this.tabPage_TV, "tabPage_TV");
            this.tabPage_TV.Name = "tabPage_TV";
            this.tabPage_TV.UseVisualStyleBackColor = true;
            //
            // effectControlPane_TV
            //
            resources.ApplyResources(this.effectControlPane_TV, "effectControlPane_TV");
            this.effectControlPane_TV.BackColor = SystemColors.Control;
            this.effectControlPane_TV.Name = "effectControlPane_TV";
            this.effectControlPane_TV.Parameters = null;
            this.effectControlPane_TV.PresetConfiguration = null;
            this.effectControlPane_TV.PreviewPlayerManager = null;
            //
            // tabPage_DRC0
            //
            this.tabPage_DRC0.Controls.Add(this.effectControlPane_DRC0);
            resources.ApplyResources(this.tabPage_DRC0, "tabPage_DRC0");
            this.tabPage_DRC0.Name = "tabPage_DRC0";
            this.tabPage_DRC0.UseVisualStyleBackColor = true;
            //
            // effectControlPane_DRC0
            //
            resources.ApplyResources(this.effectControlPane_DRC0, "effectControlPane_DRC0");
            this.effectControlPane_DRC0.BackColor = SystemColors.Control;
            this.effectControlPane_DRC0.Name = "effectControlPane_DRC0";
            this.effectControlPane_DRC0.Parameters = null;
            this.effectControlPane_DRC0.PresetConfiguration = null;
            this.effectControlPane_DRC0.PreviewPlayerManager = null;
            //
            // EffectPanel
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Device);
            this.Name = "EffectPanel";
            this.tabControl_Device.ResumeLayout(false);
            this.tabPage_TV.ResumeLayout(false);
            this.tabPage_DRC0.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
