/*
 * A docking tool page that stacks one PreviewBankControl per bank of the preview bank manager,
 * from top to bottom. It keeps the highlighted control and the manager's selected index matched in
 * both directions. Initialize builds the controls and hooks project events so that each control
 * refreshes its item when a project opens or components are added or removed. Attach fills the
 * controls in order from a sequence sound's sound set banks and empties the rest. Arrow, Home, End
 * and Tab keys come back from the child controls to move the selection, and a Delete command
 * binding empties the selected control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.CommandHandlers;
using BraraTia.SoundMaker.Framework.Preview;
using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Framework.Windows;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Core.Drawing;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundFoundation.Windows.Forms.Helpers;

namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// SoundMakerで使用する<see cref="System.Windows.Forms.Panel"/>クラスを定義します。
    /// </summary>
    public class PreviewBankPanel : DockingPage, IToolWindowPage, ICommandTarget
    {
        //==========================================================================
        // MARK: 公開定数
        //==========================================================================
        public const string PageName = "PreviewBank";

        //==========================================================================
        // MARK: 非公開定数
        //==========================================================================

        // クリップボードのデータ
        private const string ClipboardDataName = "NwSoundMaker";

        //==========================================================================
        // MARK: メンバ変数
        //==========================================================================

        private CommandBindingCollection commandBindings = new CommandBindingCollection();

        /// <summary>
        /// Holds the child controls in bank order: position i holds the control built for bank i,
        /// so an index into this list is also a bank index.
        /// </summary>
        private PreviewBankControlCollection _previewBanks = new PreviewBankControlCollection();
        /// <summary>
        /// The control last marked Selected by SelectItem; it stays null until SelectItem is called
        /// with an index in range.
        /// </summary>
        private PreviewBankControl _selectedControl;

        /// <summary>
        /// Stays null unless designer code assigns it; Dispose disposes it only when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //==========================================================================
        // MARK: 公開プロパティ
        //==========================================================================

        /// <summary>
        /// 現在選択されている要素を返します。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Behavior")]
        public PreviewBankControl SelectedItem
        {
            get { return _selectedControl; }
        }

        /// <summary>
        /// 格納する要素の数を取得します。
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Behavior")]
        public UInt32 ItemCount
        {
            // Counts banks in the manager, not controls in _previewBanks. After Initialize the two
            // counts agree, and the Select*Item helpers rely on that.
            get { return (UInt32) PreviewBankManager.PreviewBanks.Count; }
        }

        /// <summary>
        /// 現在選択されているプレビューバンクのインデックスを返します。
        /// </summary>
        public UInt32 SelectedPreviewBankIndex
        {
            get { return PreviewBankManager.SelectedPreviewBankIndex; }
        }

        /// <summary>
        /// プレビューバンクマネージャのインスタンスを返します。
        /// </summary>
        private PreviewBankManagerCafe PreviewBankManager
        {
            // Every bank lookup goes through this singleton, so the panel keeps no bank list of
            // its own apart from its controls.
            get { return PreviewManagerCafe.Instance.PreviewBankManager; }
        }

        /// <summary>
        /// 選択されているプレビューバンクを返します。
        /// </summary>
        private PreviewBankCafe SelectedPreviewBank
        {
            get { return PreviewBankManager.SelectedPreviewBank; }
        }

        /// <summary>
        /// <see cref="BraraTia.SoundFoundation.Windows.Forms.NTabControl"/> を返します。
        /// </summary>
        private NTabControl OwnerTabControl
        {
            // Null when the panel's parent is not an NTabControl.
            get { return Parent as NTabControl; }
        }

        /// <summary>
        /// SoundProjectServiceクラスのインスタンスを返します。
        /// </summary>
        private SoundProjectService ProjectService
        {
            // Used only by GetValidItem to find components by name.
            get { return FormsApplicationCafe.Instance.ProjectService; }
        }

        //==========================================================================
        // MARK: コンストラクタ・デストラクタ
        //==========================================================================

        /// <summary>
        /// PreviewBankPanelクラスの新しいインスタンスを初期化します。
        /// </summary>
        public PreviewBankPanel()
            : base(PreviewBankPanel.PageName)
        {
            // 初期化
            InitializeComponent();
            this.Text = MessageResource.ToolWindowName_PreviewBank;
            Image = ImageResource.BitmapIconPreviewBankWindow.MakeNewTransparent(UIServiceBase.TransparentColor);
            // The floating size is the panel size plus the frame border on both sides and the
            // caption height. For example, a 200x300 panel with 4-pixel borders and a 20-pixel
            // caption floats at 208x328. The position is left at -1, -1 as given.
            FloatingBounds = new Rectangle(-1, -1, Width + SystemInformation.FrameBorderSize.Width * 2, Height + SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Height * 2);
            // Initialize runs from the constructor, so the manager must already hold banks when
            // the panel is created, or construction throws.
            this.Initialize();
        }

        //==========================================================================
        // MARK: 公開メソッド
        //==========================================================================

        /// <summary>
        /// 初期化します。
        /// </summary>
        public void Initialize()
        {
            // An empty bank list is rejected with a bare Exception before any event is hooked or
            // any control is built.
            if (PreviewBankManager.PreviewBanks.Count == 0)
                throw new Exception();

            // プレビューバンクマネージャのイベントハンドラを登録
            PreviewBankManager.PreviewBankSelectChanged += new EventHandler(OnPreviewBankSelectChanged);

            // SoundProjectのイベントハンドラを登録
            FormsApplication.Instance.ProjectService.Opened += delegate
            {
                // All three project events lead to UpdateItems, which does nothing while no
                // project is open.
                this.UpdateItems();
            };
            FormsApplication.Instance.ProjectService.ComponentsAdded += delegate
            {
                this.UpdateItems();
            };
            FormsApplication.Instance.ProjectService.ComponentsRemoved += delegate
            {
                this.UpdateItems();
            };

            // 要素を初期化
            {
                // 子コントロールの追加及び削除をしている間、再描画を止める
                SuspendLayout();

                // Controls from an earlier pass are taken off the panel and kept, so they can be
                // reused by position instead of being rebuilt.
                PreviewBankControlCollection oldContainer = DetachContainer();
                PreviewBankControlCollection newContainer = new PreviewBankControlCollection();
                // y adds up the control heights so that each new control sits right under the
                // previous one. For example, heights of 40 place the controls at 0, 40 and 80.
                Int32 y = 0;

                for (UInt32 i = 0; i < PreviewBankManager.PreviewBanks.Count; i++)
                {
                    // プレビューバンクコントロールを返す
                    PreviewBankControl preview;
                    // A control already at position i is reused as it is, keeping its location,
                    // size and event hookups. New controls are made only for positions past the
                    // old count.
                    if (oldContainer != null && i < oldContainer.Count)
                    {
                        preview = oldContainer[(Int32)i];
                    }
                    else
                    {
                        // プレビューバンクコントロールを生成
                        preview = new PreviewBankControl(PreviewBankManager.PreviewBanks[(Int32) i]);

                        // プレビューバンクの初期化
                        preview.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                        preview.AllowDrop = true;
                        // Names come from PageName plus the index, for example PreviewBank0 and
                        // PreviewBank1.
                        preview.Name = PageName + i;
                        preview.Location = new Point(0, y);
                        // The width follows the panel's client width while the control keeps its
                        // own height. The Left and Right anchors then stretch it when the panel
                        // resizes.
                        preview.Size = new Size(ClientRectangle.Width, preview.Height);
                        // TabStop is off so that Tab does not step through every bank; Tab is
                        // handled in OnDialogKeyProcessed instead.
                        preview.TabStop = false;
                        preview.TabIndex = (Int32)i;

                        // イベント
                        preview.SelectedChanged += this.OnPreviewBankSelectedChanged;
                        // Navigation keys pressed in a bank control come back here so that the
                        // selection can move between controls.
                        preview.DialogKeyProcessed += this.OnDialogKeyProcessed;
                    }

                    // このコレクションに追加
                    Controls.Add(preview);
                    // Controls go into newContainer in the same order they go into Controls, which
                    // keeps each list index equal to its bank index.
                    newContainer.Add(preview);

                    // 開始位置を更新
                    y += preview.Height;
                }

                // コントロールを再構築
                AttachContainer(newContainer);

                // 再描画を再開
                ResumeLayout();
            }

            // コマンドバインディングを初期化
            this.InitializeCommandBindings();
        }

        /// <summary>
        /// 要素の取得を取得します。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>インデックスに対応する要素</returns>
        public PreviewBankControl GetItem(UInt32 index)
        {
            // An index at or past the count returns null instead of throwing.
            if (_previewBanks.Count <= index)
                return null;

            return _previewBanks[(Int32)index];
        }

        /// <summary>
        /// インデックスを指定して、要素を選択します。
        /// </summary>
        /// <param name="targetIndex">リストの対象インデックス</param>
        public void SelectItem(UInt32 targetIndex)
        {
            // 現在の選択を解除する
            if (_selectedControl != null)
            {
                // Deselection happens before the range check. An out-of-range index therefore
                // clears the visible selection but leaves _selectedControl pointing at the old
                // control.
                _selectedControl.Selected = false;
            }

            // 新しく選択し直す
            if (targetIndex < _previewBanks.Count)
            {
                _selectedControl = _previewBanks[(Int32)targetIndex];
                // _selectedControl is assigned before Selected is set, so any code that reacts to
                // the change already sees the new SelectedItem.
                _selectedControl.Selected = true;
            }
        }

        /// <summary>
        /// サウンドプロジェクトの変更に伴い、対応する要素のアイテムを複製して、格納します。
        /// </summary>
        public void UpdateItems()
        {
            // Nothing is refreshed while no project is open.
            if (FormsApplication.Instance.ProjectService.IsOpened == false)
                return;

            foreach (PreviewBankControl itemControl in _previewBanks)
            {
                // Each control's own UpdateItem does the refresh; the panel only walks the list.
                itemControl.UpdateItem();
            }
        }

        /// <summary>
        /// 指定した名前を持つelemデータを格納します。
        /// </summary>
        /// <param name="itemName">アイテムの名前</param>
        public void Attach(String itemName)
        {
            // A null name is looked up as an empty string. A name with no SequenceSound behind it
            // leads to Attach(null), which empties every control.
            Attach(GetValidItem(itemName == null ? string.Empty : itemName));
        }

        /// <summary>
        /// 指定したアイテムを格納します。
        /// </summary>
        /// <param name="item">格納するアイテム</param>
        public void Attach(SequenceSound item)
        {
            if (item == null)
            {
                this.Clear();
                return;
            }

            Int32 i = 0;
            // Sound set banks fill the controls from the top, in the order the sequence sound
            // lists them. Banks beyond the control count are dropped; for example, 5 banks on 4
            // controls fill all 4.
            foreach (SoundSetBank soundSetBank in item.SoundSetBanks)
            {
                if (i >= _previewBanks.Count)
                    break;

                _previewBanks[i].Item = soundSetBank;
                i++;
            }

            // Controls left over after the banks run out are emptied. For example, 2 banks on 4
            // controls empty positions 2 and 3.
            for (; i < _previewBanks.Count; i++)
            {
                _previewBanks[i].Item = null;
            }
        }

        //==========================================================================
        // MARK: ICommandTarget メンバ
        //==========================================================================

        /// <summary>
        /// 指定されたコマンドの処理先を検索し、処理することができる <see cref="ICommandTarget"/> を返します。
        /// </summary>
        /// <param name="command">処理先を検索するコマンド</param>
        /// <returns>指定されたコマンドを処理することができる <see cref="ICommandTarget"/></returns>
        ICommandTarget ICommandTarget.FindTarget(Command command)
        {
            // コマンドを処理できない場合は、nullを返します
            if (this.commandBindings.Contains(command.ID) == false)
                return null;

            // 自分自身がコマンドを処理できます
            return this;
        }

        /// <summary>
        /// コマンドの状態を取得します。
        /// </summary>
        /// <param name="command">取得するコマンド</param>
        /// <returns>指定されたコマンドの状態</returns>
        CommandStatus ICommandTarget.QueryStatus(Command command)
        {
            // コマンドを処理できない場合は、Noneを返します
            if (this.commandBindings.Contains(command.ID) == false)
                return CommandStatus.None;

            // コマンドの状態を取得します
            return this.commandBindings[command.ID].QueryStatus(command);
        }

        /// <summary>
        /// 指定されたコマンドを実行します。
        /// </summary>
        /// <param name="command">実行するコマンド</param>
        /// <returns>コマンドの実行が成功した場合は true そうでない場合は false</returns>
        bool ICommandTarget.Execute(Command command)
        {
            // コマンドを処理できない場合は、falseを返します
            if (this.commandBindings.Contains(command.ID) == false)
                return false;

            // コマンドを実行します
            return this.commandBindings[command.ID].Execute(command);
        }

        //==========================================================================
        // MARK: 非公開メソッド
        //==========================================================================

        /// <summary>
        /// プレビューコントロールのキーイベントが処理済みです。
        /// </summary>
        protected Boolean OnDialogKeyProcessed(Object sender, KeyEventArgs e)
        {
            // Only these five keys are claimed here; any other key returns false.
            switch (e.KeyData)
            {
                // カーソルキー上で選択を上に
                case Keys.Up:
                    this.SelectPrevItem();
                    return true;

                // カーソルキー下で選択を下に
                case Keys.Down:
                    this.SelectNextItem();
                    return true;

                // カーソルキーHomeで選択を上端に
                case Keys.Home:
                    this.SelectFirstItem();
                    return true;

                // カーソルキーEndで選択を下端に
                case Keys.End:
                    this.SelectLastItem();
                    return true;

                // Tabキーでこのターゲットから移動
                case Keys.Tab:
                    // Tab goes to the panel's own dialog-key handling, so focus leaves the bank
                    // list instead of stepping between bank controls.
                    ProcessDialogKey(Keys.Tab);
                    return true;
            }

            return false;
        }

        /// <summary>
        /// ウィンドウ メッセージを処理します。
        /// </summary>
        /// <param name="m">ウィンドウ メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // フォーカスが入ると選択されているコントロールにフォーカスを飛ばす
                case 0x7:
                    // This message is handled here without calling base.WndProc. Focus moves to
                    // the selected bank control, and nothing happens when no control is selected.
                    if (SelectedItem != null)
                    {
                        SelectedItem.Focus();
                    }
                    break;

                // デフォルトウィンドウ処理
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// このウィンドウのアクティブな状態が変更されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="e">イベントデータを格納している<see cref="System.EventArgs"/></param>
        protected override void OnWindowActiveChanged(EventArgs e)
        {
            // Only the selected control is told the window's active state, not every control.
            base.OnWindowActiveChanged(e);

            // 選択されているコントロールに対して、
            // 表示方法の変更を通知する
            if (SelectedItem != null)
                SelectedItem.SetActive(WindowActive);
        }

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
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewBankPanel));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Name = "PreviewBankPanel";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// コマンドの処理先と、処理対象のコマンドをバインドします。
        /// </summary>
        private void InitializeCommandBindings()
        {
            // Delete is the only command bound, so FindTarget, QueryStatus and Execute answer for
            // no other command ID.
            this.commandBindings.Add(new CommandBinding(this, EditCommands.Delete.ID, new CommandBinding.QueryStatusHandler(this.QueryStatusDelete), new CommandBinding.ExecuteHandler(this.ExecuteDelete)));
        }

        /// <summary>
        /// <see cref="PreviewBankControlCollection"/>を格納することで
        /// 新しくコントロールを配置します。
        /// </summary>
        /// <param name="newContainer">新しく格納するコントロールオブジェクト</param>
        private void AttachContainer(PreviewBankControlCollection newContainer)
        {
            _previewBanks = newContainer;
            // The selection is restored from the manager right after the new list is installed, so
            // SelectItem indexes the rebuilt controls. The manager must have a selected bank at
            // this point.
            SelectItem(PreviewBankManager.SelectedPreviewBank.Index);
        }

        private PreviewBankControlCollection DetachContainer()
        {
            // Controls are removed from the panel but not disposed, so the returned collection can
            // give them back to Initialize for reuse.
            foreach (PreviewBankControl preview in _previewBanks)
            {
                if (preview != null)
                    Controls.Remove(preview);
            }
            PreviewBankControlCollection old = _previewBanks;
            // _previewBanks stays empty until AttachContainer installs the rebuilt list.
            _previewBanks = new PreviewBankControlCollection();

            return old;
        }
        
        /// <summary>
        /// 指定された名前のSoundSetアイテムを返却します。
        /// </summary>
        /// <param name="itemName">アイテムの名前</param>
        private SequenceSound GetValidItem(String itemName)
        {
            // コンポーネントディレクトリになければnullを返す
            if (ProjectService.ComponentDictionary.Contains(itemName) == false)
                return null;

            // 見つからなければnullを返す
            foreach (Component item in ProjectService.ComponentDictionary[itemName])
            {
                // Of the components that share the name, the first SequenceSound is returned;
                // components of other kinds are skipped.
                if (item is SequenceSound)
                    return item as SequenceSound;
            }
            return null;
        }

        /// <summary>
        /// アイテムにnullを指定し挿入します。
        /// </summary>
        private void Clear()
        {
            // Empties each control's item but keeps the controls themselves.
            foreach (PreviewBankControl control in _previewBanks)
            {
                control.Item = null;
            }
        }

        /// <summary>
        /// 選択を上に移動します。
        /// </summary>
        private void SelectPrevItem()
        {
            // ItemCount is unsigned, so this test is true only when there are no banks.
            if (this.ItemCount <= 0)
                return;

            if (this.SelectedItem == null)
                return;

            // At the first control the selection stays where it is.
            if (this.SelectedItem.Index <= 0)
                return;

            this.SelectItem(this.SelectedItem.Index - 1);
        }

        /// <summary>
        /// 選択を下に移動します。
        /// </summary>
        private void SelectNextItem()
        {
            if (this.ItemCount <= 0)
                return;

            if (this.SelectedItem == null)
                return;

            // With 4 items and the selection on index 3, 3 + 1 >= 4, so Down stops at the last
            // control.
            if ((this.SelectedItem.Index + 1) >= this.ItemCount)
                return;

            this.SelectItem(this.SelectedItem.Index + 1);
        }

        /// <summary>
        /// 選択を上端に移動します。
        /// </summary>
        private void SelectFirstItem()
        {
            if (this.ItemCount <= 0)
                return;

            this.SelectItem(0);
        }

        /// <summary>
        /// 選択を下端に移動します。
        /// </summary>
        private void SelectLastItem()
        {
            if (this.ItemCount <= 0)
                return;

            // ItemCount - 1 is the last index; the zero check above keeps this unsigned
            // subtraction from wrapping.
            this.SelectItem(this.ItemCount - 1);
        }

        /// <summary>
        /// プレビューコントロールのアクティブによって色が変化する
        /// 要素の色を更新します。
        /// </summary>
        private void UpdateColors()
        {
            foreach (PreviewBankControl control in _previewBanks)
            {
                control.UpdateColors(this.WindowActive);
            }
        }

        /// <summary>
        /// 削除コマンドの状態を取得します。
        /// </summary>
        private CommandStatus QueryStatusDelete(Command command)
        {
            // Delete is shown but disabled when nothing is selected or when the selected control
            // holds no item.
            if (this.SelectedItem == null)
                return (CommandStatus.Supported | CommandStatus.Visible);

            if (this.SelectedItem.Item == null)
                return (CommandStatus.Supported | CommandStatus.Visible);

            return (CommandStatus.Supported | CommandStatus.Enabled | CommandStatus.Visible);
        }

        /// <summary>
        /// 削除を実行します。
        /// </summary>
        private Boolean ExecuteDelete(Command command)
        {
            // Empties the selected control's slot. QueryStatusDelete enables the command only when
            // both SelectedItem and its Item are set.
            this.SelectedItem.Item = null;

            return true;
        }

        /// <summary>
        /// プレビューバンクが選択された際に発生するイベントを処理します。
        /// </summary>
        private void OnPreviewBankSelectChanged(Object sender, EventArgs e)
        {
            // Copies the manager's selection into the controls, the reverse of
            // OnPreviewBankSelectedChanged. Together they keep both sides on the same index.
            SelectItem(PreviewBankManager.SelectedPreviewBankIndex);
        }

        /// <summary>
        /// プレビューバンクコントロールにフォーカスが入ったときに発生するイベントを処理します。
        /// </summary>
        private void OnPreviewBankFocusEnter(Object sender, EventArgs e)
        {
            PreviewBankControl control = sender as PreviewBankControl;

            // プレビューバンクマネージャの選択インデックスを変更する
            PreviewBankManager.SelectedPreviewBankIndex = control.PreviewBank.Index;
        }

        /// <summary>
        /// プレビューバンクコントロールが選択された際に発生するイベントを処理します。
        /// </summary>
        private void OnPreviewBankSelectedChanged(Object sender, EventArgs e)
        {
            // A control reporting that it is no longer selected is ignored; only a newly selected
            // control updates the manager's index.
            PreviewBankControl control = sender as PreviewBankControl;

            // 選択されている場合のみ処理を行う
            if (control.Selected == false)
                return;

            // プレビューバンクマネージャの選択インデックスを変更する
            PreviewBankManager.SelectedPreviewBankIndex = control.PreviewBank.Index;
        }
    }

    /// <summary>
    /// プレビューバンクコントロールのコレクションです。
    /// </summary>
    public class PreviewBankControlCollection : System.Collections.ObjectModel.Collection<Windows.Forms.PreviewBankControl>
    {
        /// <summary>
        /// <see cref="PreviewBankControlCollection"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public PreviewBankControlCollection()
        {
        }
    }
}
