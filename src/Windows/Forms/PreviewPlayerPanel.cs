/*
 * Shows one docked row control per preview player from the shared preview manager and keeps the
 * selected row in step with the manager's selected player in both directions. Initialize builds
 * the rows from the manager's player list, reusing any existing controls by position, and
 * subscribes to manager and project-service events that Dispose later removes. Keyboard handling
 * in the rows comes back through OnDialogKeyProcessed to move the selection or start playback. The
 * only command this panel answers through ICommandTarget is Delete, which clears the selected
 * row's item. Whole-panel actions such as PauseAll and StopAll walk every row and act on each
 * row's player.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.CommandHandlers;
using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Framework.Windows;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Preview;

using BraraTia.SoundFoundation;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Core.Drawing;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Preview.MCS;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public class PreviewPlayerPanel : DockingPage, IToolWindowPage, ICommandTarget
    {
        #region Variables

        public const string PageName = "PreviewPlayer";
        private const int WM_SETFOCUS = 0x0007;
        /// <summary>
        /// Maps command IDs to their status and execute handlers; it is filled once by
        /// InitializeCommandBindings, and the ICommandTarget members look up command IDs here.
        /// </summary>
        private CommandBindingCollection commandBindings = new CommandBindingCollection();
        /// <summary>
        /// Rows in player-index order, so a row's position matches the index passed to SelectItem.
        /// </summary>
        private PreviewPlayerControlCollection _previewPlayers = new PreviewPlayerControlCollection();
        /// <summary>
        /// Last row passed to SelectItem; it can stay set with Selected false when a later index
        /// was out of range.
        /// </summary>
        private PreviewPlayerControl _selectedControl;
        private System.ComponentModel.IContainer components;

        #endregion // Variables

        #region Constructor

        public PreviewPlayerPanel()
            : base(PageName)
        {
            InitializeComponent();
            this.Text = MessageResource.ToolWindowName_PreviewPlayer;
            this.Image = BitmapEx.MakeNewTransparent(ImageResource.BitmapIconPreviewPlayerWindow,
                UIServiceBase.TransparentColor);
            // The floating size adds the frame border on both sides and the caption height to the
            // client size, e.g. a 300-pixel-wide panel with a 4-pixel border floats 308 pixels
            // wide.
            FloatingBounds = new Rectangle(-1, -1,
                Width + SystemInformation.FrameBorderSize.Width * 2,
                Height + SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Height * 2);

            // Rows must exist before the connection handler below runs, because that handler walks
            // the row collection.
            Initialize();
            // Viewer Connection Changedイベントを登録しています.
            MCSSound.Instance.ViewerConnectionChanged += delegate (object sender, Framework.Preview.Communications.ConnectionChangedEventArgs e)
            {
                foreach (PreviewPlayerControl control in _previewPlayers)
                {
                    control.UpdateIcon();
                }
            };
        }

        #endregion // Construct

        #region Properties

        #region PreviewPlayer

        [Browsable(false)]
        [ReadOnly(true)]
        PreviewPlayerManagerCafe PreviewPlayerManager
        {
            get { return PreviewManagerCafe.Instance.PreviewPlayerManager; }
        }
        [ReadOnly(true)]
        [Browsable(false)]
        PreviewPlayerCafe SelectedPreviewPlayer
        {
            get { return PreviewPlayerManager.SelectedPreviewPlayer; }
        }

        #endregion // PreviewPlayer

        #region UI

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Behavior")]
        public PreviewPlayerControl SelectedItem
        {
            get { return _selectedControl; }
        }
        [Category("Behavior")]
        [ReadOnly(true)]
        public uint ItemCount
        {
            // Counts the manager's players, not the rows, so it equals the row count only after
            // Initialize has run.
            get { return (uint)PreviewPlayerManager.PreviewPlayers.Count; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        public bool CanPauseAll
        {
            get
            {
                // True as soon as any single row's player can pause; false with no rows.
                foreach (PreviewPlayerControl control in _previewPlayers)
                {
                    if (control.PreviewPlayer.CanPause)
                        return true;
                }
                return false;
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        public bool CanStopAll
        {
            get
            {
                foreach (PreviewPlayerControl control in _previewPlayers)
                {
                    if (control.PreviewPlayer.CanStop)
                        return true;
                }
                return false;
            }
        }

        #endregion // UI

        #region FoundationUIService

        [Browsable(false)]
        [ReadOnly(true)]
        NTabControl OwnerTabControl
        {
            // Null when the panel is not hosted directly in an NTabControl.
            get { return Parent as NTabControl; }
        }

        #endregion // FoundationUIService

        #endregion // Properties

        #region Initialize

        public void Initialize()
        {
            // The panel requires at least one preview player and throws before subscribing to any
            // event when there is none.
            if (PreviewPlayerManager.PreviewPlayers.Count == 0)
                throw new Exception();

            PreviewPlayerManager.PreviewPlayerSelectChanged += new EventHandler(OnPreviewPlayerSelectChanged);
            FormsApplication.Instance.ProjectService.ComponentsAdded
                += new ComponentEventHandler(OnComponentsChanged);
            FormsApplication.Instance.ProjectService.ComponentsRemoved
                += new ComponentEventHandler(OnComponentsChanged);

            SuspendLayout();

            // PreviewPlayerControlをコレクションから取り出して一時的に退避しておく
            PreviewPlayerControlCollection tempControls = DetachContainer();

            // コレクションを新規作成する
            PreviewPlayerControlCollection newControls = new PreviewPlayerControlCollection();

            int top = 0;
            for (int i = 0; i < PreviewPlayerManager.PreviewPlayers.Count; i++)
            {
                PreviewPlayerControl control;
                // Reused rows keep their earlier location, size and handlers; only new rows are
                // laid out and wired. For example with four players and two old rows, rows 0 and 1
                // are reused and rows 2 and 3 are created.
                if (tempControls != null && i < tempControls.Count)
                {
                    control = tempControls[i];
                }
                else
                {
                    control = new PreviewPlayerControl(PreviewPlayerManager.PreviewPlayers[i]);
                    control.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                    control.AllowDrop = true;
                    control.Name = PageName + i.ToString();
                    // The top offset sums the heights of the rows before this one, so with
                    // 40-pixel rows the third row lands at y = 80.
                    control.Location = new Point(0, top);
                    control.Size = new Size(ClientRectangle.Width, control.Height);
                    control.TabStop = false;	// リージョン内のコントロールをTabで移動できないようにしておく
                    control.TabIndex = i;
                    control.SelectedChanged += new EventHandler(OnPreviewPlayerSelectedChanged);
                    control.DialogKeyProcessed += new PreviewPlayerControl.DialogKeyEventHandler(
                        OnDialogKeyProcessed);

                    control.PreviewPlayer.SoundChanged +=
                        new PreviewPlayerEventHandler(OnPreviewPlayerItemChanged);
                }

                Controls.Add(control);
                newControls.Add(control);

                top += control.Height;
            }

            // Selection is applied only after every row is in the collection, since SelectItem
            // indexes into it.
            AttachContainer(newControls);
            ResumeLayout();
            // The Delete binding is added at the end of each Initialize call.
            InitializeCommandBindings();
        }
        #endregion

        #region interface
        public PreviewPlayerCafe GetPreviewPlayer(Sound sound)
        {
            foreach (PreviewPlayerControl control in _previewPlayers)
            {
                // Only the exact same instance matches, and null is returned when there is none.
                if (control.PreviewPlayer.Item == sound)
                    return control.PreviewPlayer;
            }
            return null;
        }

        /// <summary>
        /// Always clears the current row first, so an out-of-range index leaves no row selected
        /// while the field still points at the old row.
        /// </summary>
        public void SelectItem(uint targetIndex)
        {
            if (_selectedControl != null)
                _selectedControl.Selected = false;
            if (targetIndex < _previewPlayers.Count)
            {
                _selectedControl = _previewPlayers[(int)targetIndex];
                // Setting Selected on a row is what OnPreviewPlayerSelectedChanged listens to,
                // which writes the index back to the manager.
                _selectedControl.Selected = true;
            }
        }

        public void UpdateItems()
        {
            foreach (PreviewPlayerControl control in _previewPlayers)
                control.UpdateItem();
        }

        public void PauseAll()
        {
            // Decides the direction for every player at once: if any player is preparing or
            // playing, those are paused and paused ones are left alone; otherwise Pause is called
            // on each paused player. For example Playing plus Paused pauses only the first row.
            bool isPause = false;
            foreach (PreviewPlayerControl previewPlayerControl in _previewPlayers)
            {
                if (previewPlayerControl.PreviewPlayer.State == PreviewPlayerState.Preparing ||
                    previewPlayerControl.PreviewPlayer.State == PreviewPlayerState.Playing)
                {
                    isPause = true;
                    break;
                }
            }

            foreach (PreviewPlayerControl previewPlayerControl in _previewPlayers)
            {
                switch (previewPlayerControl.PreviewPlayer.State)
                {
                    case PreviewPlayerState.Paused:
                        if (!isPause)
                            previewPlayerControl.PreviewPlayer.Pause();
                        break;
                    case PreviewPlayerState.Preparing:
                    case PreviewPlayerState.Playing:
                        if (isPause)
                            previewPlayerControl.PreviewPlayer.Pause();
                        break;
                }
            }
        }

        /// <summary>
        /// Only players that report CanStop are asked to stop.
        /// </summary>
        public void StopAll()
        {
            foreach (PreviewPlayerControl previewPlayerControl in _previewPlayers)
            {
                if (previewPlayerControl.PreviewPlayer.CanStop)
                    previewPlayerControl.PreviewPlayer.Stop();
            }
        }

        #endregion // interface

        #region ICommandTarget

        ICommandTarget ICommandTarget.FindTarget(Command command)
        {
            // Routing picks this panel only for commands it has a binding for, which here is only
            // Delete.
            return commandBindings.Contains(command.ID) ? this : null;
        }

        CommandStatus ICommandTarget.QueryStatus(Command command)
        {
            return commandBindings.Contains(command.ID)
                ? commandBindings[command.ID].QueryStatus(command)
                : CommandStatus.NotSupported;
        }

        bool ICommandTarget.Execute(Command command)
        {
            return commandBindings.Contains(command.ID)
                ? commandBindings[command.ID].Execute(command)
                : false;
        }

        #endregion ICommandTarget

        #region WndProc

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                // Focus given to the panel is handed straight to the selected row, and the message
                // is not passed to the base class; with no selection it is dropped.
                case WM_SETFOCUS:
                    if (SelectedItem != null)
                        SelectedItem.Focus();
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        protected override void OnWindowActiveChanged(EventArgs e)
        {
            base.OnWindowActiveChanged(e);
            // Only the selected row is told about activation changes.
            if (SelectedItem != null)
            {
                SelectedItem.SetActive(WindowActive);
            }
        }

        #endregion

        #region InitializeCommandBindings

        private void InitializeCommandBindings()
        {
            commandBindings.Add(new CommandBinding(
                this, EditCommands.Delete.ID,
                new CommandBinding.QueryStatusHandler(QueryStatusDelete),
                new CommandBinding.ExecuteHandler(ExecuteDelete)
                ));
        }

        #endregion

        #region SettingCollection

        private void AttachContainer(PreviewPlayerControlCollection newContainer)
        {
            _previewPlayers = newContainer;
            // Re-selects whatever the manager already has selected so the new rows show the
            // current choice.
            SelectItem(PreviewPlayerManager.SelectedPreviewPlayer.Index);
        }

        private PreviewPlayerControlCollection DetachContainer()
        {
            foreach (PreviewPlayerControl previewPlayerControl in _previewPlayers)
            {
                if (previewPlayerControl != null)
                    Controls.Remove(previewPlayerControl);
            }
            // Leaves the panel with an empty collection; the caller owns the returned rows until
            // it re-adds them.
            PreviewPlayerControlCollection old = _previewPlayers;
            _previewPlayers = new PreviewPlayerControlCollection();
            return old;
        }
        #endregion

        #region UpdateColors

        private void UpdateColors()
        {
            // Each row picks its colors from whether the panel window is active.
            foreach (PreviewPlayerControl control in _previewPlayers)
                control.UpdateColors(WindowActive);
        }

        #endregion

        #region CommandHandler

        #region SelectPrevItem
        private void SelectPrevItem()
        {
            if (ItemCount == 0) return;
            if (SelectedItem == null) return;
            // Stops at the top row so Index - 1 is never taken from zero.
            if (SelectedItem.Index == 0) return;

            SelectItem(SelectedItem.Index - 1);
        }
        #endregion

        #region SelectNextItem
        private void SelectNextItem()
        {
            if (ItemCount == 0) return;
            if (SelectedItem == null) return;
            // With three rows and row 2 selected, 2 + 1 >= 3, so the selection stays on the last
            // row.
            if (SelectedItem.Index + 1 >= ItemCount) return;

            SelectItem(SelectedItem.Index + 1);
        }
        #endregion

        #region SelectFirstItem
        private void SelectFirstItem()
        {
            if (ItemCount == 0) return;
            SelectItem(0);
        }
        #endregion

        #region SelectLastItem
        private void SelectLastItem()
        {
            // The zero check keeps ItemCount - 1 from wrapping around as an unsigned value.
            if (ItemCount == 0) return;
            SelectItem(ItemCount - 1);
        }
        #endregion

        #region DeleteItems

        private CommandStatus QueryStatusDelete(Command command)
        {
            // Delete stays visible but disabled when there is no selected row or the selected row
            // holds no item.
            if (SelectedItem == null) return CommandStatus.Supported | CommandStatus.Visible;
            if (SelectedItem.Item == null) return CommandStatus.Supported | CommandStatus.Visible;

            return CommandStatus.Supported | CommandStatus.Enabled | CommandStatus.Visible;
        }

        private bool ExecuteDelete(Command command)
        {
            // Clears the item held by the selected row; this relies on QueryStatusDelete having
            // reported the command as enabled only when a row is selected.
            SelectedItem.Item = null;
            return true;
        }
        #endregion

        #endregion

        #region UserActions

        #region OnDialogKeyProcessed
        bool OnDialogKeyProcessed(object sender, KeyEventArgs e)
        {
            // Returning true tells the row the key was consumed; false lets normal processing
            // continue.
            switch (e.KeyData)
            {
                case Keys.Up:
                    // カーソルキー上
                    SelectPrevItem();
                    return true;

                case Keys.Down:
                    // カーソルキー下
                    SelectNextItem();
                    return true;

                case Keys.Home:
                    // Homeキー
                    SelectFirstItem();
                    return true;

                case Keys.End:
                    // Endキー
                    SelectLastItem();
                    return true;

                case Keys.Tab:
                    // Tabキーを押したときにフォーカスをパネル外へ脱出させる
                    ProcessDialogKey(Keys.Tab);
                    return true;

                case Keys.F9:
                    // 再生
                    if (_selectedControl == null) break;
                    _selectedControl.Play();
                    return true;
            }
            return false;
        }
        #endregion

        #region OnItemChanged

        private void OnPreviewPlayerItemChanged(object sender, EventArgs e)
        {
            // Rebuilding the command UI refreshes states that depend on the rows' items, such as
            // whether Delete is enabled.
            FormsApplication.Instance.UIService.MainWindow.BuildCommandUI();
        }

        #endregion

        private void OnPreviewPlayerSelectChanged(object sender, EventArgs e)
        {
            // Applies a selection made through the manager to the rows, using the manager's index.
            SelectItem(PreviewPlayerManager.SelectedPreviewPlayerIndex);
        }

        private void OnComponentsChanged(object sender, EventArgs e)
        {
            // Any component added to or removed from the project refreshes every row's item
            // display.
            UpdateItems();
        }

        #endregion UserActions

        #region OnPreviewPlayerSelectedChanged

        private void OnPreviewPlayerSelectedChanged(object sender, EventArgs e)
        {
            PreviewPlayerControl playerControl = sender as PreviewPlayerControl;
            // SelectItem first deselects the old row, so deselection events are ignored and only
            // the newly selected row updates the manager.
            if (!playerControl.Selected)
                return;

            PreviewPlayerManager.SelectedPreviewPlayerIndex = playerControl.PreviewPlayer.Index;
            FormsApplication.Instance.UIService.MainWindow.BuildCommandUI();
        }

        #endregion // OnPreviewPlayerSelectedChanged

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Removes the handlers Initialize added; otherwise the manager and project service
            // would keep referencing this panel and calling its handlers after disposal.
            if (disposing)
            {
                PreviewPlayerManager.PreviewPlayerSelectChanged -= OnPreviewPlayerSelectChanged;
                FormsApplication.Instance.ProjectService.ComponentsAdded -= OnComponentsChanged;
                FormsApplication.Instance.ProjectService.ComponentsRemoved -= OnComponentsChanged;
            }
            base.Dispose(disposing);
        }

		#region Designer generated code

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。コード エディタで
		/// このメソッドの内容を変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewPlayerPanel));
			this.SuspendLayout();
			// 
			// PreviewPlayerPanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Name = "PreviewPlayerPanel";
			this.ResumeLayout(false);

		}
		#endregion

	}

    /// <summary>
    /// A Collection of rows with no members of its own; the panel keeps its rows in it in
    /// player-index order.
    /// </summary>
    public class PreviewPlayerControlCollection : System.Collections.ObjectModel.Collection<PreviewPlayerControl>
    {
    }
}
