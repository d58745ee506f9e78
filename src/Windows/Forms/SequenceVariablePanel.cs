/*
 * Dockable tool window for viewing and editing the sequence variables of the preview players. A
 * tree lists a global set, a local set and a Track parent node with sixteen per-track sets.
 * Selecting a node hands that node's editor to the SeqVariableEdit control. UpdateEdit then points
 * the manager's SyncTargetVariables at the chosen set's current values and listens for their
 * changes. The tool strip stores the auto-write flag and the sync interval in the manager's
 * settings and redraws its check marks from those settings. Project open and close enable and
 * disable the strip, while activation and visibility changes retarget the editor or push all
 * variables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Core;
using BraraTia.SoundFoundation.Core.Drawing;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Windows;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Gadgets;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Resources;
using BraraTia.SoundMaker.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms
{
  public class SequenceVariablePanel : DockingPage, IToolWindowPage, IKeyPreviewReceiver
  {
    public const string PageName = "SequenceVariable";

    private IContainer components = null;
    private ToolStrip _toolStripSeqVariable;
    private ToolStripLabel _toolLabelAutoWrite;
    private ToolStripDropDownButton _toolButtonAutoWrite;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripDropDownButton _toolButtonSync;
    private SeqVariableEdit _variablesEdit;
    private ViewTitleBar _labelVariables;
    private TreeView _variablesTree;

    public SequenceVariablePanel()
      : base(PageName)
    {
      InitializeComponent();
      InitializeMenu();
      InitializeVariablesList();

      Text = Framework.Resources.MessageResource.ToolWindowName_SequenceVariable;
      Image = BitmapEx.MakeNewTransparent(Framework.Resources.ImageResource.BitmapIconSeqVariableWindow, UIServiceBase.TransparentColor);

      // The panel starts hidden. When floating, its width adds a frame border on each side and its
      // height adds the caption and a border above and below, e.g. a width of 300 with 4-pixel
      // borders gives 308.
      DockVisible = false;
      FloatingBounds = new Rectangle(-1, -1,
          Width + SystemInformation.FrameBorderSize.Width * 2,
          Height + SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Height * 2);
    }

    #region プロパティ

    /// <summary>
    /// サウンドセット画面を取得、または設定します。
    /// </summary>
    public SoundSetPanelCafe SoundSetPanel { get; set; }

    /// <summary>
    /// プレビュープレイヤー管理を取得します。
    /// </summary>
    protected PreviewPlayerManagerCafe PreviewPlayerManager
    {
      // Fetched from the singleton on every access rather than cached.
      get { return PreviewManagerCafe.Instance.PreviewPlayerManager; }
    }

    #endregion

    #region メソッド
    /// <summary>
    /// Opening a project enables the strip and brings its check marks and button texts in line with
    /// the current settings.
    /// </summary>
    private void OnProjectOpened(object sender, EventArgs e)
    {
      _toolStripSeqVariable.Enabled = true;
      UpdateToolStrip();
    }

    private void OnProjectClosing(object sender, EventArgs e)
    {
      DisableToolStrip();
    }

    /// <summary>
    /// Values are pushed only while the panel is visible. A hidden panel catches up in
    /// OnVisibleChanged when it becomes visible.
    /// </summary>
    private void OnViewerSynchronousChanged(object sender, EventArgs e)
    {
      if (!Visible)
      {
        return;
      }

      SynchronizeAllVariables();
    }

    private void OnPreviewPlayerSelectionChanged(object sender, EventArgs e)
    {
      SetTargetPreviewPlayer(PreviewPlayerManager.SelectedPreviewPlayer);
    }

    /// <summary>
    /// Raised by the current sync target's ValueChanged. It redraws only the current values, not
    /// the values being edited.
    /// </summary>
    private void OnVariableCurrentValueChanged(object sender, EventArgs e)
    {
      _variablesEdit.UpdateCurrentValue();
    }

    /// <summary>
    /// The Tag was set to a bool in InitializeMenu, so the cast yields on or off. UpdateToolStrip
    /// then moves the check mark and the button text.
    /// </summary>
    private void OnAutoWriteItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      PreviewPlayerManager.Settings.AutoWriteVariables = (bool)e.ClickedItem.Tag;
      UpdateToolStrip();
    }

    /// <summary>
    /// The Tag holds a SeqVariableSyncType set in InitializeMenu.
    /// </summary>
    private void OnSyncTypeItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      PreviewPlayerManager.Settings.VariablesSyncType = (SeqVariableSyncType)e.ClickedItem.Tag;
      UpdateToolStrip();
    }

    /// <summary>
    /// Every node added to the tree is a VariablesTreeItem, so the cast yields its editor.
    /// </summary>
    private void OnVariablesTreeSelectionChanged(object sender, TreeViewEventArgs e)
    {
      TreeView tv = sender as TreeView;

      if (tv.SelectedNode == null)
      {
        return;
      }

      VariablesTreeItem node = tv.SelectedNode as VariablesTreeItem;

      SetEditor(node.Editor);
    }

    /// <summary>
    /// The strip starts disabled and is enabled here only if a project document is already open.
    /// That covers a project opened before the panel loaded.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      FormsApplicationCafe.Instance.ProjectService.Opened += new EventHandler(OnProjectOpened);
      FormsApplicationCafe.Instance.ProjectService.Closing += new EventHandler(OnProjectClosing);

      PreviewPlayerManager.ViewerSynchronousChanged += new EventHandler(OnViewerSynchronousChanged);
      PreviewPlayerManager.PreviewPlayerSelectChanged += OnPreviewPlayerSelectionChanged;

      DisableToolStrip();
      if (PreviewPlayerManager.SelectedPreviewPlayer != null)
      {
        SetTargetPreviewPlayer(PreviewPlayerManager.SelectedPreviewPlayer);
      }

      if (FormsApplicationCafe.Instance.ProjectService.ProjectDocument != null)
      {
        _toolStripSeqVariable.Enabled = true;
        UpdateToolStrip();
      }
    }

    /// <summary>
    /// Detaches from the manager's events so the manager stops calling into a destroyed panel.
    /// </summary>
    protected override void OnHandleDestroyed(EventArgs e)
    {
      PreviewPlayerManager.ViewerSynchronousChanged -= OnViewerSynchronousChanged;
      PreviewPlayerManager.PreviewPlayerSelectChanged -= OnPreviewPlayerSelectionChanged;

      base.OnHandleDestroyed(e);
    }

    /// <summary>
    /// On deactivation the panel detaches from the sync target and clears SyncTargetVariables, so
    /// the manager no longer syncs into this panel's set. On activation, retargeting to the
    /// selected player runs UpdateEdit, which subscribes again.
    /// </summary>
    protected override void OnActiveChanged(EventArgs e)
    {
      if (!Active)
      {
        if ((PreviewPlayerManager != null) && (PreviewPlayerManager.Settings != null))
        {
          if (PreviewPlayerManager.Settings.SyncTargetVariables != null)
          {
            PreviewPlayerManager.Settings.SyncTargetVariables.ValueChanged -= new EventHandler(OnVariableCurrentValueChanged);
          }
          PreviewPlayerManager.Settings.SyncTargetVariables = null;
        }
        base.OnActiveChanged(e);
        return;
      }

      if (PreviewPlayerManager.SelectedPreviewPlayer != null)
      {
        SetTargetPreviewPlayer(PreviewPlayerManager.SelectedPreviewPlayer);
      }

      base.OnActiveChanged(e);
    }

    /// <summary>
    /// Becoming visible pushes every variable through the manager. This catches up on any sync
    /// request skipped while hidden.
    /// </summary>
    protected override void OnVisibleChanged(EventArgs e)
    {
      if (Visible)
      {
        SynchronizeAllVariables();
      }

      base.OnVisibleChanged(e);
    }

    /// <summary>
    /// Each item's Tag carries the value that the click handlers cast and UpdateToolStrip compares.
    /// Auto-write gets two items (true and false), and sync gets four intervals from 50 to 1000 ms.
    /// </summary>
    private void InitializeMenu()
    {
      ToolStripMenuItem autoWriteOn = new ToolStripMenuItem();
      ToolStripMenuItem autoWriteOff = new ToolStripMenuItem();
      autoWriteOn.Name = "menuItemAutoWriteOn";
      autoWriteOn.Tag = true;
      autoWriteOn.Text = MessageResource.MenuText_SequenceVariable_AutoWriteOn;
      autoWriteOff.Name = "menuItemAutoWriteOff";
      autoWriteOff.Tag = false;
      autoWriteOff.Text = MessageResource.MenuText_SequenceVariable_AutoWriteOff;

      _toolButtonAutoWrite.DropDownItems.AddRange(new ToolStripItem[] { autoWriteOn, autoWriteOff });

      ToolStripMenuItem sync50ms = new ToolStripMenuItem();
      ToolStripMenuItem sync100ms = new ToolStripMenuItem();
      ToolStripMenuItem sync500ms = new ToolStripMenuItem();
      ToolStripMenuItem sync1000ms = new ToolStripMenuItem();

      sync50ms.Name = "menuItemSync50ms";
      sync50ms.Tag = SeqVariableSyncType.Auto50ms;
      sync50ms.Text = MessageResource.MenuText_SequenceVariable_SyncAuto50ms;

      sync100ms.Name = "menuItemSync100ms";
      sync100ms.Tag = SeqVariableSyncType.Auto100ms;
      sync100ms.Text = MessageResource.MenuText_SequenceVariable_SyncAuto100ms;

      sync500ms.Name = "menuItemSync500ms";
      sync500ms.Tag = SeqVariableSyncType.Auto500ms;
      sync500ms.Text = MessageResource.MenuText_SequenceVariable_SyncAuto500ms;

      sync1000ms.Name = "menuItemSync1000ms";
      sync1000ms.Tag = SeqVariableSyncType.Auto1000ms;
      sync1000ms.Text = MessageResource.MenuText_SequenceVariable_SyncAuto1000ms;

      _toolButtonSync.DropDownItems.AddRange(new ToolStripItem[] { sync50ms, sync100ms, sync500ms, sync1000ms });
    }

    private void InitializeVariablesList()
    {
      string strTrack = MessageResource.Label_SeqVariable_Track;

      // One editor per track, numbered 0 to 15, which become the children of the Track node.
      VariablesTreeItem[] tracks = new VariablesTreeItem[]
      {
        new VariablesTreeItem(new SeqTrackVariableEditor(0)),
        new VariablesTreeItem(new SeqTrackVariableEditor(1)),
        new VariablesTreeItem(new SeqTrackVariableEditor(2)),
        new VariablesTreeItem(new SeqTrackVariableEditor(3)),
        new VariablesTreeItem(new SeqTrackVariableEditor(4)),
        new VariablesTreeItem(new SeqTrackVariableEditor(5)),
        new VariablesTreeItem(new SeqTrackVariableEditor(6)),
        new VariablesTreeItem(new SeqTrackVariableEditor(7)),
        new VariablesTreeItem(new SeqTrackVariableEditor(8)),
        new VariablesTreeItem(new SeqTrackVariableEditor(9)),
        new VariablesTreeItem(new SeqTrackVariableEditor(10)),
        new VariablesTreeItem(new SeqTrackVariableEditor(11)),
        new VariablesTreeItem(new SeqTrackVariableEditor(12)),
        new VariablesTreeItem(new SeqTrackVariableEditor(13)),
        new VariablesTreeItem(new SeqTrackVariableEditor(14)),
        new VariablesTreeItem(new SeqTrackVariableEditor(15)),
      };

      // Top-level order is global at index 0, local at 1 and the expanded Track parent at 2. The
      // Track parent's editor is the base SeqVariableEditor, whose VariablesSet is null, so
      // selecting it hides the edit control.
      TreeNode[] trees = new TreeNode[]
      {
        new VariablesTreeItem(new SeqGlobalVariableEditor(PreviewPlayerManager)),
        new VariablesTreeItem(new SeqLocalVariableEditor()),
        new VariablesTreeItem(new SeqVariableEditor(strTrack), tracks, true) 
      };

      _variablesTree.Nodes.AddRange(trees);

      // The local set is the initial selection.
      _variablesTree.SelectedNode = _variablesTree.Nodes[1];
    }

    /// <summary>
    /// Reselecting the editor already shown does nothing. Otherwise the target player is assigned
    /// before the editor is handed over, because the local and track editors read
    /// TargetPreviewPlayer inside VariablesSet and TargetName, which UpdateEdit calls.
    /// </summary>
    private void SetEditor(SeqVariableEditor targetEditer)
    {
      if (_variablesEdit.Editor == targetEditer)
      {
        return;
      }

      targetEditer.TargetPreviewPlayer = PreviewPlayerManager.SelectedPreviewPlayer;

      _variablesEdit.Editor = targetEditer;

      // 表示を更新する
      UpdateEdit();
    }

    /// <summary>
    /// TargetPreviewPlayerを変更する。
    /// 表示を編集しているEditorに対して有効
    /// （例：他にSeqPlayerを持ったPreviewPlayerを作成した際に、表示中のSeqPlayerへ追加したPreviewPlayerを変更しない等）
    /// </summary>
    private void SetTargetPreviewPlayer(PreviewPlayerCafe targetPreviewPlayer)
    {
      if (targetPreviewPlayer == null)
      {
        throw new ArgumentNullException("targetPreviewPlayer");
      }

      // Nothing can be retargeted until a tree selection has supplied an editor.
      if (_variablesEdit.Editor == null)
      {
        return;
      }

      (_variablesEdit.Editor as SeqVariableEditor).TargetPreviewPlayer = targetPreviewPlayer;

      // 表示を更新する
      UpdateEdit();
    }

    private void SynchronizeAllVariables()
    {
      PreviewPlayerManager.SetAllVariables();
    }

    /// <summary>
    /// 編集画面（_variablesEdit）を更新します。
    /// </summary>
    private void UpdateEdit()
    {
      // 編集中の値を更新する
      _variablesEdit.UpdateEditValue();

      // 描画している値を更新する
      _variablesEdit.UpdateCurrentValue();

      // VariablesSetの名前を更新する
      _labelVariables.Text = _variablesEdit.TargetName;

      // 編集表示域を更新する
      if (PreviewPlayerManager.Settings.SyncTargetVariables != null)
      {
        // A new delegate still removes the earlier subscription, because delegate equality
        // compares target and method. Without this step each UpdateEdit call would add one more
        // handler.
        PreviewPlayerManager.Settings.SyncTargetVariables.ValueChanged -= new EventHandler(OnVariableCurrentValueChanged);
      }

      // This is true for the Track parent node, whose base editor returns null.
      if (_variablesEdit.Editor.VariablesSet == null)
      {
        // 表示しているコンテナセットの変数がメモリ確保されてない場合に表示しない
        PreviewPlayerManager.Settings.SyncTargetVariables = null;
        _variablesEdit.Visible = false;
      }
      else
      {
        // 同期先の変数を更新する
        PreviewPlayerManager.Settings.SyncTargetVariables = _variablesEdit.Editor.VariablesSet.Current;
        // The panel subscribes to whichever set is the current target, so its value changes
        // refresh the display.
        PreviewPlayerManager.Settings.SyncTargetVariables.ValueChanged += new EventHandler(OnVariableCurrentValueChanged);

        _variablesEdit.Visible = true;
      }
    }

    /// <summary>
    /// ツールストリップを更新します。
    /// イベント時に使用します。
    /// </summary>
    private void UpdateToolStrip()
    {
      // Exactly one auto-write item matches, since the setting is a bool and the two Tags are true
      // and false. The sync setting may match none of the four items.
      ToolStripMenuItem checkedItemAutoWrite = null;

      // 自動的に値を書き込むアイテムについての処理
      foreach (ToolStripMenuItem item in _toolButtonAutoWrite.DropDownItems)
      {
        if (PreviewPlayerManager.Settings.AutoWriteVariables == (bool)item.Tag)
        {
          item.Checked = true;
          checkedItemAutoWrite = item;
        }
        else
        {
          item.Checked = false;
        }
      }

      ToolStripMenuItem checkedItemSync = null;

      // 変数を監視する更新アイテムについての処理
      foreach (ToolStripMenuItem item in _toolButtonSync.DropDownItems)
      {
        if (PreviewPlayerManager.Settings.VariablesSyncType == (SeqVariableSyncType)item.Tag)
        {
          item.Checked = true;
          checkedItemSync = item;
        }
        else
        {
          item.Checked = false;
        }
      }

      // ボタンの表示内容の最新化
      _toolButtonAutoWrite.Text = checkedItemAutoWrite.Text;
      // If the sync type is not one of the four menu intervals, the button shows "-" instead of an
      // item's text.
      _toolButtonSync.Text = (checkedItemSync == null) ? "-" : checkedItemSync.Text;

      // Lets the edit control react to the changed settings.
      _variablesEdit.UpdateControls();
    }

    private void DisableToolStrip()
    {
      _toolStripSeqVariable.Enabled = false;
    }

    #endregion

    #region IKeyPreviewReceiver メンバ

    void IKeyPreviewReceiver.KeyDown(KeyEventArgs e)
    {
      // Keys other than F9 and F10 are ignored. Both keys do nothing while SoundSetPanel is unset.
      switch (e.KeyCode)
      {
      case Keys.F9:
        // プレビュー開始
        if (SoundSetPanel != null)
        {
          SoundSetPanel.Play();
        }

        break;

      case Keys.F10:
        // プレビュー停止
        if (SoundSetPanel != null)
        {
          SoundSetPanel.StopAll();
        }

        break;
      }
    }

    void IKeyPreviewReceiver.KeyUp(KeyEventArgs e)
    {
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sizes, texts and layout come from the resource file through ApplyResources. The AfterSelect
    /// and DropDownItemClicked wiring here connects the tree and the strip to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
      ToolStripLabel _toolLabelSync;
      ComponentResourceManager resources = new ComponentResourceManager(typeof(SequenceVariablePanel));
      this._variablesTree = new TreeView();
      this._toolStripSeqVariable = new ToolStrip();
      this._toolLabelAutoWrite = new ToolStripLabel();
      this._toolButtonAutoWrite = new ToolStripDropDownButton();
      this.toolStripSeparator1 = new ToolStripSeparator();
      this._toolButtonSync = new ToolStripDropDownButton();
      this._labelVariables = new ViewTitleBar();
      this._variablesEdit = new SeqVariableEdit();
      _toolLabelSync = new ToolStripLabel();
      this._toolStripSeqVariable.SuspendLayout();
      this.SuspendLayout();

      _toolLabelSync.Name = "_toolLabelSync";
      resources.ApplyResources(_toolLabelSync, "_toolLabelSync");

      resources.ApplyResources(this._variablesTree, "_variablesTree");
      this._variablesTree.HideSelection = false;
      this._variablesTree.ItemHeight = 16;
      this._variablesTree.LineColor = Color.Gray;
      this._variablesTree.Name = "_variablesTree";
      this._variablesTree.AfterSelect += new TreeViewEventHandler(this.OnVariablesTreeSelectionChanged);

      resources.ApplyResources(this._toolStripSeqVariable, "_toolStripSeqVariable");
      this._toolStripSeqVariable.GripStyle = ToolStripGripStyle.Hidden;
      this._toolStripSeqVariable.Items.AddRange(new ToolStripItem[] {
        this._toolLabelAutoWrite,
        this._toolButtonAutoWrite,
        this.toolStripSeparator1,
        _toolLabelSync,
        this._toolButtonSync});
      this._toolStripSeqVariable.Name = "_toolStripSeqVariable";
      this._toolStripSeqVariable.Stretch = true;

      this._toolLabelAutoWrite.Name = "_toolLabelAutoWrite";
      resources.ApplyResources(this._toolLabelAutoWrite, "_toolLabelAutoWrite");

      this._toolButtonAutoWrite.DisplayStyle = ToolStripItemDisplayStyle.Text;
      resources.ApplyResources(this._toolButtonAutoWrite, "_toolButtonAutoWrite");
      this._toolButtonAutoWrite.Name = "_toolButtonAutoWrite";
      this._toolButtonAutoWrite.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.OnAutoWriteItemClicked);

      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");

      this._toolButtonSync.DisplayStyle = ToolStripItemDisplayStyle.Text;
      resources.ApplyResources(this._toolButtonSync, "_toolButtonSync");
      this._toolButtonSync.Name = "_toolButtonSync";
      this._toolButtonSync.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.OnSyncTypeItemClicked);

      this._labelVariables.BackColor = SystemColors.Control;
      resources.ApplyResources(this._labelVariables, "_labelVariables");
      this._labelVariables.Name = "_labelVariables";
      this._labelVariables.TabStop = false;

      resources.ApplyResources(this._variablesEdit, "_variablesEdit");
      this._variablesEdit.Name = "_variablesEdit";

      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this._labelVariables);
      this.Controls.Add(this._variablesTree);
      this.Controls.Add(this._variablesEdit);
      this.Controls.Add(this._toolStripSeqVariable);
      this.Name = "SequenceVariablePanel";
      this._toolStripSeqVariable.ResumeLayout(false);
      this._toolStripSeqVariable.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #region TreeNode
    /// <summary>
    /// Tree node that carries the editor used when the node is selected.
    /// </summary>
    private class VariablesTreeItem : TreeNode
    {
      private SeqVariableEditor _editor = null;

      /// <summary>
      /// The node text is the editor's TypeName, read once when the node is built.
      /// </summary>
      public VariablesTreeItem(SeqVariableEditor editor)
        : base(editor.TypeName)
      {
        if (editor == null)
        {
          throw new ArgumentNullException("editor");
        }
        _editor = editor;
      }

      /// <summary>
      /// The children become sub-nodes, and expand asks for them to be shown opened.
      /// </summary>
      public VariablesTreeItem(SeqVariableEditor editor, VariablesTreeItem[] children, bool expand)
        : base(editor.TypeName, children)
      {
        if (editor == null)
        {
          throw new ArgumentNullException("editor");
        }
        _editor = editor;

        if (expand)
        {
          Expand();
        }
      }

      public SeqVariableEditor Editor
      {
        get { return _editor; }
      }
    }

    #endregion


    /// <summary>
    /// Base editor whose target name is empty and whose variable set is null. It is used as is for
    /// the Track parent node, which has only a type name. Subclasses override the members that need
    /// a real set.
    /// </summary>
    private class SeqVariableEditor : ISeqVariableEdit
    {
      private string _typeName;
      private PreviewPlayerManagerCafe _previewPlayerManager;
      private PreviewPlayerCafe _targetPreviewPlayer;

      public SeqVariableEditor()
      {
      }

      public SeqVariableEditor(string typeName)
      {
        _typeName = typeName;
      }

      public SeqVariableEditor(PreviewPlayerManagerCafe playerManager)
      {
        if (playerManager == null)
        {
          throw new ArgumentNullException("playerManager");
        }
        _previewPlayerManager = playerManager;
      }

      #region プロパティ

      public PreviewPlayerManagerCafe PreviewPlayerManager
      {
        get { return _previewPlayerManager; }
        set { _previewPlayerManager = value; }
      }

      public PreviewPlayerCafe TargetPreviewPlayer
      {
        get { return _targetPreviewPlayer; }
        set { _targetPreviewPlayer = value; }
      }
      #endregion

      #region ISeqVariableEdit メンバ

      public virtual string TypeName
      {
        get { return _typeName; }
      }

      public virtual string TargetName
      {
        get { return string.Empty; }
      }

      public virtual SeqVariableContainerSetCafe VariablesSet
      {
        get { return null; }
      }

      public virtual void ApplyVariables()
      {
      }

      #endregion
    }

    /// <summary>
    /// Reads the manager's global set rather than anything on the target player, so this editor
    /// works whatever player is selected.
    /// </summary>
    private class SeqGlobalVariableEditor : SeqVariableEditor
    {

      public SeqGlobalVariableEditor(PreviewPlayerManagerCafe playerManager)
        : base(playerManager)
      {
      }


      #region ISeqVariableEdit メンバ

      public override string TypeName
      {
        get { return MessageResource.Label_SeqVariable_Global; }
      }

      public override string TargetName
      {
        get
        {
          return MessageResource.Label_SeqVariable_PathGlobal;
        }
      }

      public override SeqVariableContainerSetCafe VariablesSet
      {
        get
        {
          return PreviewPlayerManager.GlobalVariables;
        }
      }

      public override void ApplyVariables()
      {
        PreviewPlayerManager.SetGlobalVariables();
      }
      #endregion
    }

    /// <summary>
    /// Every member except TypeName goes through TargetPreviewPlayer, so one must be assigned
    /// before UpdateEdit runs.
    /// </summary>
    private class SeqLocalVariableEditor : SeqVariableEditor
    {
      public override string TypeName
      {
        get { return MessageResource.Label_SeqVariable_Local; }
      }

      public override string TargetName
      {
        get
        {
          // The path label is formatted with the preview player index taken from the current set's
          // ID.
          return string.Format(MessageResource.Label_SeqVariable_PathLocal, VariablesSet.Current.ID.PreviewPlayerIndex);
        }
      }

      public override SeqVariableContainerSetCafe VariablesSet
      {
        get
        {
          return TargetPreviewPlayer.LocalVariables;
        }
      }

      public override void ApplyVariables()
      {
        TargetPreviewPlayer.SetLocalVariables();
      }
    }

    /// <summary>
    /// Editor for one track's set, picked by a track number from 0 to 15 given at construction.
    /// </summary>
    private class SeqTrackVariableEditor : SeqVariableEditor
    {
      private uint _trackNo;

      public SeqTrackVariableEditor(uint trackNo)
      {
        _trackNo = trackNo;
      }

      #region ISeqVariableEdit メンバ

      public override string TypeName
      {
        // The number is appended to the label, so track 3 shows the Track label followed by 3.
        get { return MessageResource.Label_SeqVariable_Track + _trackNo; }
      }

      public override string TargetName
      {
        get
        {
          return string.Format(MessageResource.Label_SeqVariable_PathTrack, VariablesSet.Current.ID.PreviewPlayerIndex, _trackNo);
        }
      }

      public override SeqVariableContainerSetCafe VariablesSet
      {
        get
        {
          // The track number indexes the player's list of track sets directly, so track 0 is the
          // first entry.
          return TargetPreviewPlayer.TrackVariables.Items[(int)_trackNo];
        }
      }

      public override void ApplyVariables()
      {
        TargetPreviewPlayer.SetTrackVariables(_trackNo);
      }

      #endregion
    }
  }
}
