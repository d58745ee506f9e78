/*
 * Edits the sequence variables of the object supplied through Editor: its Edit set is shown in the
 * rows of _varSet, and its Current set in their read-only columns. User changes are copied into
 * the matching SeqVariableCafe of the Edit set and then written through Editor.ApplyVariables,
 * either at once when AutoWriteVariables is on or when the apply button is clicked. A single lock
 * flag groups bursts of changes. While it is held, ApplyVariables only marks the set dirty;
 * UnlockEditVariables(true) then does one write for the whole burst, and
 * UnlockEditVariables(false) drops the request.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Preview;


namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// シーケンス変数をエディットするためのコントロールを表します。
    /// </summary>
    public class SeqVariableEdit : NUserControl
    {
        //------------------------------------------------------------
        #region フィールド

        private ISeqVariableEdit _editor;

        /// <summary>
        /// While true, OnEditValueChanged ignores edits, and ApplyVariables records a pending write
        /// instead of writing.
        /// </summary>
        private bool _lockedEditVariables = false;
        /// <summary>
        /// Set when a write was requested under the lock; cleared after a write or by
        /// ResetEditDirty.
        /// </summary>
        private bool _editVariablesDirty = false;

        #endregion //フィールド


        //------------------------------------------------------------
        #region コンストラクタ

        /// <summary>
        /// <see cref="SeqVariableEdit"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SeqVariableEdit()
        {
            InitializeComponent();
        }

        #endregion //コンストラクタ


        //------------------------------------------------------------
        #region プロパティ

        /// <summary>
        /// 関連付けられているシーケンス変数をエディットするインターフェースを取得または設定します。
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public ISeqVariableEdit Editor
        {
            get { return this._editor; }
            set
            {
                // Reassigning the same editor does not refresh the view; UpdateEditValue and
                // UpdateCurrentValue must be called for that.
                if (value == this._editor) return;

                this._editor = value;
                this.OnEditorChanged(new EventArgs());
            }
        }

        /// <summary>
        /// シーケンスの種類を格納した文字列を取得します。
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public string TypeName
        {
            get
            {
                if (this._editor == null) return string.Empty;
                return this._editor.TypeName;
            }
        }

        /// <summary>
        /// 編集対象の名前を格納した文字列を取得します。
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public string TargetName
        {
            get
            {
                if (this._editor == null) return string.Empty;
                return this._editor.TargetName;
            }
        }

        /// <summary>
        /// プレビュープレイヤーを管理しているシステムメッセージを取得します。
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        protected PreviewPlayerManagerCafe PreviewPlayerManager
        {
            get
            {
                return PreviewManagerCafe.Instance.PreviewPlayerManager;
            }
        }

        #endregion //プロパティ


        //------------------------------------------------------------
        #region メソッド

        /// <summary>
        /// <see cref="Editor"/> プロパティが変更された時の処理を行います。
        /// </summary>
        /// <param name="e">イベントデータを保持する引数です。</param>
        protected virtual void OnEditorChanged(EventArgs e)
        {
            // Both sets are reloaded, and a null editor or VariablesSet switches both columns to
            // their invalid display.
            this.UpdateEditValue();
            this.UpdateCurrentValue();
        }

        /// <summary>
        /// <see cref="SeqVariableSetControl.CheckedChanged"/> イベント
        /// で行われる処理です。
        /// </summary>
        /// <param name="sender">イベントの送信元です。</param>
        /// <param name="e">イベントデータを格納している引数です。</param>
        private void OnEditCheckedChanged(object sender, SeqVariableEventArgs e)
        {
            // The row's Index is used as the position in Edit.Variables. This handler does not
            // check the lock, so during a locked burst its ApplyVariables call only marks the set
            // dirty.
            SeqVariableCafe variable = this._editor.VariablesSet.Edit.Variables[(int)e.Control.Index];
            variable.Checked = e.Control.Checked;

            // With auto-write off, the change stays in the Edit set until the apply button is
            // clicked.
            if (!PreviewPlayerManager.Settings.AutoWriteVariables) return;
            this.ApplyVariables();
        }

        /// <summary>
        /// <see cref="SeqVariableSetControl.EditValueChanged"/> イベントで行われる
        /// 処理です。
        /// </summary>
        /// <param name="sender">イベントの送信元です。</param>
        /// <param name="e">イベントデータを格納している引数です。</param>
        private void OnEditValueChanged(object sender, SeqVariableValueChangedEventArgs e)
        {
            // Edits arriving while this control is loading or rewriting its own rows are not
            // copied back into the variables.
            if (this._lockedEditVariables) return;
            
            SeqVariableCafe variable = this._editor.VariablesSet.Edit.Variables[(int)e.Control.Index];
            variable.Value = e.Control.EditValue;

            // Locked because setting Checked below fires OnEditCheckedChanged, which would write
            // on its own. With auto-write on, both that handler and the call below only mark the
            // set dirty, and the unlock then performs exactly one write.
            this.LockEditVariables();
            // Editing a value always marks its variable as checked.
            e.Control.Checked = true;
            if(PreviewPlayerManager.Settings.AutoWriteVariables)
            {
                this.ApplyVariables();
            }
            this.UnlockEditVariables(true);
        }

        /// <summary>
        /// <see cref="_reverseCheckButton"/> ボタンがクリックされたときに行われる
        /// 処理です。
        /// </summary>
        /// <param name="sender">イベントの送信元です。</param>
        /// <param name="e">イベントデータを格納している引数です。</param>
        private void OnReverseCheckButtonClicked(object sender, EventArgs e)
        {
            // Each toggle fires OnEditCheckedChanged. Under the lock, flipping 16 rows with
            // auto-write on yields a single write at unlock instead of 16; with auto-write off
            // nothing is marked dirty and nothing is written.
            this.LockEditVariables();
            foreach (SeqVariableControl control in this._varSet.VariableControls)
            {
                control.Checked = !control.Checked;
            }
            this.UnlockEditVariables(true);
        }

        /// <summary>
        /// <see cref="_clearCheckButton"/> ボタンがクリックされたときに行われる
        /// 処理です。
        /// </summary>
        /// <param name="sender">イベントの送信元です。</param>
        /// <param name="e">イベントデータを格納している引数です。</param>
        private void OnClearCheckButtonClicked(object sender, EventArgs e)
        {
            this.LockEditVariables();
            foreach (SeqVariableControl control in this._varSet.VariableControls)
            {
                control.Checked = false;
            }
            this.UnlockEditVariables(true);
        }

        /// <summary>
        /// <see cref="_applyButton"/> ボタンがクリックされたときに行われる処理です。
        /// </summary>
        /// <param name="sender">イベントの送信元です。</param>
        /// <param name="e">イベントデータを格納している引数です。</param>
        private void OnApplyButtonClicked(object sender, EventArgs e)
        {
            // Writes even when auto-write is on, although UpdateControls disables this button in
            // that case.
            this.ApplyVariables();
        }

        /// <summary>
        /// エディット値が表示する状態が最新になるよう更新します。
        /// </summary>
        public void UpdateEditValue()
        {
            // Without data to show, every editor shows -1 instead.
            if (this._editor == null || this._editor.VariablesSet == null)
            {
                this.InvalidateEditValue();
                return;
            }

            // Setting Checked on each row below fires OnEditCheckedChanged; the lock turns its
            // writes into a dirty mark that is discarded afterwards.
            LockEditVariables();

            foreach (SeqVariableCafe variable in this._editor.VariablesSet.Edit.Variables)
            {
                // variable.No selects the row, so it must be below the row count, or the
                // collection indexer throws ArgumentOutOfRangeException.
                SeqVariableControl control = this._varSet.VariableControls[(int)variable.No];

                control.Checked = variable.Checked;
                if (SeqVariableCafe.InvalidValue == variable.Value)
                {
                    // シーケンス変数に未定義値(0x8000)が格納されていた場合
                    // NumericUpDownコントロールの最小値に値を設定すると、
                    // 動作が正しくなくなるため-1を設定
                    control.EditValue = -1;
                }
                else
                {
                    control.EditValue = variable.Value;
                }
            }
            // Loading values from the data itself must not write them back, so any write requested
            // during the loop is dropped.
            ResetEditDirty();

            // Passing false releases the lock without writing.
            UnlockEditVariables(false);
        }

        /// <summary>
        /// 現在参照している値が表示する状態が最新になるよう更新します。
        /// </summary>
        public void UpdateCurrentValue()
        {
            if (this._editor == null || this._editor.VariablesSet == null)
            {
                this.InvalidateCurrentValue();
                return;
            }

            // No lock is needed here, because the CurrentValue setter only rewrites the text box
            // and fires none of the events handled in this class.
            foreach (SeqVariableCafe variable in this._editor.VariablesSet.Current.Variables)
            {
                SeqVariableControl control = this._varSet.VariableControls[(int)variable.No];
                control.CurrentValue = variable.Value;
            }
        }

        /// <summary>
        /// 各コントロールの状態を更新します。
        /// </summary>
        public void UpdateControls()
        {
            // 自動書き込みが無効の時の変数値書き込みボタンの状態を更新
            this._applyButton.Enabled = !this.PreviewPlayerManager.Settings.AutoWriteVariables;
        }

        /// <summary>
        /// 編集ファイルロックを獲得します。
        /// </summary>
        private void LockEditVariables()
        {
            // The lock is a single flag, not a counter: a second call changes nothing, and the
            // first UnlockEditVariables releases it.
            if (this._lockedEditVariables) return;
            this._lockedEditVariables = true;
        }

        /// <summary>
        /// 編集ファイルロックを解除します。
        /// </summary>
        /// <param name="applyVariables">
        /// アンロック前に最新の編集ファイルでシーケンス変数を上書きするかどうかを
        /// 指定します。
        /// </param>
        private void UnlockEditVariables(bool applyVariables)
        {
            // Unlocking when not locked neither writes nor clears the dirty flag.
            if (!this._lockedEditVariables) return;

            this._lockedEditVariables = false;
            // A pending write is flushed only when the caller asks for it, as after a user action;
            // loading paths pass false.
            if (applyVariables && this._editVariablesDirty)
            {
                this.ApplyVariables();
            }
        }

        /// <summary>
        /// 編集ファイルに変更がないかどうかをリセットします。
        /// </summary>
        private void ResetEditDirty()
        {
            this._editVariablesDirty = false;
        }

        /// <summary>
        /// 表示するエディット値を無効状態にします。
        /// </summary>
        private void InvalidateEditValue()
        {
            this.LockEditVariables();

            foreach (SeqVariableControl control in this._varSet.VariableControls)
            {
                // The same -1 that UpdateEditValue uses for InvalidValue.
                control.EditValue = -1;
            }
            ResetEditDirty();

            // Releases without writing, since the rows no longer reflect any data.
            this.UnlockEditVariables(false);
        }

        /// <summary>
        /// 表示する現在値を無効状態にします。
        /// </summary>
        private void InvalidateCurrentValue()
        {
            foreach (SeqVariableControl control in this._varSet.VariableControls)
            {
                // The rows then show "-" in their current-value column.
                control.CurrentValue = SeqVariableCafe.InvalidValue;
            }
        }

        /// <summary>
        /// 編集ファイルの値を書き込みます。ロック中であった場合は、
        /// ロック解除時に書き込みます。
        /// </summary>
        private void ApplyVariables()
        {
            // シーケンスデータが設定されていない場合は何もしない
            if (this._editor == null || this._editor.VariablesSet == null)
            {
                // With no data the request is dropped, and the dirty flag is left as it was.
                return;
            }

            // ロック中だったら解除時に書き込むように予約して抜ける
            if (this._lockedEditVariables)
            {
                // The write is postponed to UnlockEditVariables(true), which calls back here once
                // the flag is cleared.
                this._editVariablesDirty = true;
                return;
            }

            this._editor.ApplyVariables();
            // The pending write has now been done, so a later unlock does not repeat it.
            this._editVariablesDirty = false;
        }

        #endregion //メソッド


        //------------------------------------------------------------
        #region デザイナ

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the variable rows; its CheckedChanged and EditValueChanged events drive the two
        /// edit handlers above.
        /// </summary>
        private SeqVariableSetControl _varSet;
        private System.Windows.Forms.Button _clearCheckButton;
        private System.Windows.Forms.Button _reverseCheckButton;
        private System.Windows.Forms.Button _applyButton;
        private System.Windows.Forms.FlowLayoutPanel _checkButtonPanel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は <c>true</c> です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires _varSet's events and the three button clicks to their handlers; the clear and
        /// reverse buttons sit in _checkButtonPanel, and the divider and two heading labels are
        /// locals that are only laid out.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label _line;
            System.Windows.Forms.Label _labelCurrentVariables;
            System.Windows.Forms.Label _labelEditVariables;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeqVariableEdit));
            this._varSet = new SeqVariableSetControl();
            this._clearCheckButton = new System.Windows.Forms.Button();
            this._reverseCheckButton = new System.Windows.Forms.Button();
            this._applyButton = new System.Windows.Forms.Button();
            this._checkButtonPanel = new System.Windows.Forms.FlowLayoutPanel();
            _line = new System.Windows.Forms.Label();
            _labelCurrentVariables = new System.Windows.Forms.Label();
            _labelEditVariables = new System.Windows.Forms.Label();
            this._checkButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _line
            // 
            _line.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(_line, "_line");
            _line.Name = "_line";
            // 
            // _labelCurrentVariables
            // 
            _labelCurrentVariables.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(_labelCurrentVariables, "_labelCurrentVariables");
            _labelCurrentVariables.Name = "_labelCurrentVariables";
            // 
            // _labelEditVariables
            // 
            _labelEditVariables.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(_labelEditVariables, "_labelEditVariables");
            _labelEditVariables.Name = "_labelEditVariables";
            // 
            // _varSet
            // 
            resources.ApplyResources(this._varSet, "_varSet");
            this._varSet.Name = "_varSet";
            this._varSet.EditValueChanged += new SeqVariableValueChangedEventHandler(this.OnEditValueChanged);
            this._varSet.CheckedChanged += new SeqVariableEventHandler(this.OnEditCheckedChanged);
            // 
            // _clearCheckButton
            // 
            resources.ApplyResources(this._clearCheckButton, "_clearCheckButton");
            this._clearCheckButton.Name = "_clearCheckButton";
            this._clearCheckButton.UseVisualStyleBackColor = true;
            this._clearCheckButton.Click += new System.EventHandler(this.OnClearCheckButtonClicked);
            // 
            // _reverseCheckButton
            // 
            resources.ApplyResources(this._reverseCheckButton, "_reverseCheckButton");
            this._reverseCheckButton.Name = "_reverseCheckButton";
            this._reverseCheckButton.UseVisualStyleBackColor = true;
            this._reverseCheckButton.Click += new System.EventHandler(this.OnReverseCheckButtonClicked);
            // 
            // _applyButton
            // 
            resources.ApplyResources(this._applyButton, "_applyButton");
            this._applyButton.Name = "_applyButton";
            this._applyButton.UseVisualStyleBackColor = true;
            this._applyButton.Click += new System.EventHandler(this.OnApplyButtonClicked);
            // 
            // _checkButtonPanel
            // 
            resources.ApplyResources(this._checkButtonPanel, "_checkButtonPanel");
            this._checkButtonPanel.Controls.Add(this._reverseCheckButton);
            this._checkButtonPanel.Controls.Add(this._clearCheckButton);
            this._checkButtonPanel.Name = "_checkButtonPanel";
            // 
            // SeqVariableEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._checkButtonPanel);
            this.Controls.Add(this._varSet);
            this.Controls.Add(_line);
            this.Controls.Add(_labelCurrentVariables);
            this.Controls.Add(_labelEditVariables);
            this.Controls.Add(this._applyButton);
            this.Name = "SeqVariableEdit";
            this._checkButtonPanel.ResumeLayout(false);
            this._checkButtonPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion //デザイナ
    }
}
