/*
 * Builds a vertical stack of SeqVariableControl rows, one per variable number from 0 to
 * VariableCount - 1, with a default of 16 and allowed counts from 1 to 128. Each row's
 * CheckedChanged and ValueChanged are re-raised as this control's own events, with arguments that
 * carry the source row, so subscribers find the variable through Control.Index. Changing the count
 * disposes every row and builds a new set. The two event-argument classes at the end are what
 * these events carry.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// シーケンス変数を格納した配列を表示・編集を行うコントロールを表します。
    /// </summary>
    public class SeqVariableSetControl : global::BraraTia.SoundFoundation.Windows.Forms.NUserControl
    {
        //------------------------------------------------------------
        #region フィールド

        private const uint _defaultVarCount = 16;

        private const uint _maxVarCount = 128;

        /// <summary>
        /// After Initialize runs, this always equals _varControls.Count; Initialize compares the
        /// two to decide whether to rebuild.
        /// </summary>
        private uint _varCount = _defaultVarCount;

        /// <summary>
        /// Null until the first Initialize and between Uninitialize and the new collection in a
        /// rebuild.
        /// </summary>
        private SeqVariableControlCollection _varControls = null;

        #endregion //フィールド


        //------------------------------------------------------------
        #region コンストラクタ

        /// <summary>
        /// <see cref="SeqVariableSetControl"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SeqVariableSetControl()
        {
            // The designer setup runs first so that Width already has its resource value when
            // Initialize sizes each row to it.
            InitializeComponent();
            Initialize();
        }

        #endregion //コンストラクタ


        //------------------------------------------------------------
        #region イベント

        /// <summary>
        /// <see cref="SeqVariableControl.CheckedChanged"/> イベントが発生したときに
        /// 呼び出す予定を表します。
        /// </summary>
        public event SeqVariableEventHandler CheckedChanged;

        /// <summary>
        /// <see cref="SeqVariableControl.ValueChanged"/> イベントが発生したときに
        /// 呼び出す予定を表します。
        /// </summary>
        public event SeqVariableValueChangedEventHandler EditValueChanged;

        #endregion //イベント


        //------------------------------------------------------------
        #region プロパティ

        /// <summary>
        /// シーケンス変数の数を取得または設定します。
        /// </summary>
        [Description("シーケンス変数の数を取得または設定します。")]
        [Category("Behavior")]
        [DefaultValue(typeof(uint), "16")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public uint VariableCount
        {
            get { return this._varCount; }
            set
            {
                // Same count: no rebuild, so the existing rows and their state are kept.
                if (value == this._varCount) return;
                // Both range checks throw before anything changes, so the old rows stay in place.
                if (value == 0)
                {
                    // シーケンス変数の数に 0 は指定できないので例外
                    throw new ArgumentOutOfRangeException();
                }
                if (value > _maxVarCount)
                {
                    // シーケンス変数の数に _maxVarCount より多い数は
                    // 指定できないのでやっぱり例外
                    throw new ArgumentOutOfRangeException();
                }

                // A rebuild disposes all old rows and resets every value to -1, unchecked; row
                // references taken earlier from VariableControls then point to disposed controls.
                this.Initialize(value);
            }
        }

        /// <summary>
        /// シーケンス変数を表示・編集を行うコントロールのコレクションを取得します。
        /// </summary>
        [ReadOnly(true)]
        public SeqVariableControlCollection VariableControls
        {
            // Returns the live collection, which is replaced rather than changed when
            // VariableCount changes.
            get { return this._varControls; }
        }

        #endregion //プロパティ


        //------------------------------------------------------------
        #region メソッド

        /// <summary>
        /// <see cref="SeqVariableControl.CheckedChanged"/> イベントを発生させます。
        /// </summary>
        /// <param name="sender">イベントの送信元です。</param>
        /// <param name="e">イベントデータを保持する引数です。</param>
        private void OnEditCheckedChanged(object sender, EventArgs e)
        {
            if (this.CheckedChanged != null)
            {
                // The sender is the row itself, because each row raises CheckedChanged with itself
                // as sender, and only rows are subscribed here.
                this.CheckedChanged(this, new SeqVariableEventArgs(sender as SeqVariableControl));
            }
        }

        /// <summary>
        /// <see cref="SeqVariableControl.ValueChanged"/> イベントを発生させます。
        /// </summary>
        /// <param name="sender">イベントの送信元です。</param>
        /// <param name="e">イベントデータを保持する引数です。</param>
        private void OnEditValueChanged(object sender, BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
        {
            if (this.EditValueChanged != null)
            {
                // The original arguments are dereferenced to copy Commited and Synchronized, so e
                // must not be null.
                this.EditValueChanged(this, new SeqVariableValueChangedEventArgs(sender as SeqVariableControl, e));
            }
        }

        /// <summary>
        /// シーケンス変数の数を指定した数で初期化します。
        /// </summary>
        /// <param name="variableCount">シーケンス変数の数。</param>
        private void Initialize(uint variableCount)
        {
            // Set before the no-argument Initialize, which compares this count against the
            // existing rows.
            this._varCount = variableCount;
            this.Initialize();
        }

        /// <summary>
        /// 内部フィールドの初期化処理を行います。
        /// </summary>
        private void Initialize()
        {
            // In the constructor the collection is still null, so the default 16 rows are built.
            if ((this._varControls != null) && (this._varCount == this._varControls.Count))
                return;

            // Layout is suspended so that adding up to 128 rows does not trigger a layout pass for
            // each one.
            this.SuspendLayout();
            this.Uninitialize();

            this._varControls = new SeqVariableControlCollection();
            // Running offset: each row starts where the previous one ended, so with rows H pixels
            // tall, row i sits at i * H.
            int top = 0;
            for (uint i = 0; i < this._varCount; i++)
            {
                SeqVariableControl control = new SeqVariableControl();
                control.Index = i;
                control.Location = new System.Drawing.Point(0, top);
                // Rows take the container's full width, and the left and right anchors keep them
                // stretched when it is resized.
                control.Size = new System.Drawing.Size(this.Width, control.Height);
                control.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                // Tab order follows the variable number.
                control.TabIndex = (int)i;

                // Rows start showing -1, the same value SeqVariableEdit shows when there is no
                // data.
                control.EditValue = -1;
                // Subscribed here, before the row is added, so every row in the collection
                // forwards its events.
                control.CheckedChanged += this.OnEditCheckedChanged;
                control.ValueChanged += this.OnEditValueChanged;

                this.Controls.Add(control);

                this._varControls.Add(control);
                top += control.Height;
            }

            // Passing false skips an immediate layout pass; the positions set above already place
            // the rows.
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 内部フィールドの終了処理を行います。
        /// </summary>
        private void Uninitialize()
        {
            // Before the first build there is nothing to remove.
            if (this._varControls == null) return;

            foreach (SeqVariableControl control in this._varControls)
            {
                // Each row is detached from this control before it is disposed, and the collection
                // is cleared so the disposed rows are not reused.
                this.Controls.Remove(control);
                control.Dispose();
            }
            this._varControls = null;
        }

        #endregion //メソッド


        //------------------------------------------------------------
        #region デザイナ

        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeqVariableSetControl));
            this.SuspendLayout();
            // 
            // SeqVariableSetControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SeqVariableSetControl";
            this.ResumeLayout(false);
        }

        #endregion //デザイナ
    }


    /// <summary>
    /// <see cref="SeqVariableControl.CheckedChanged"/> イベントに対するイベント
    /// データを格納します。
    /// </summary>
    public class SeqVariableEventArgs : EventArgs
    {
        //------------------------------------------------------------
        #region フィールド

        private SeqVariableControl _target;

        #endregion //フィールド


        //------------------------------------------------------------
        #region コンストラクタ

        /// <summary>
        /// <see cref="SeqVariableEventArgs"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="target">
        /// イベントの発生元の <see cref="SeqVariableControl"/> インスタンスです。
        /// </param>
        public SeqVariableEventArgs(SeqVariableControl target)
        {
            // Stores the row that raised the event; SeqVariableEdit reads its Index and Checked.
            this._target = target;
        }

        #endregion //コンストラクタ


        //------------------------------------------------------------
        #region プロパティ

        /// <summary>
        /// イベントの発生元の <see cref="SeqVariableControl"/> インスタンスを取得します。
        /// </summary>
        public SeqVariableControl Control
        {
            get { return this._target; }
        }

        #endregion //プロパティ
    }


    /// <summary>
    /// <see cref="SeqVariableControl.ValueChanged"/> イベントに対するイベントデータを
    /// 格納します。
    /// </summary>
    public class SeqVariableValueChangedEventArgs : global::BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs
    {
        //------------------------------------------------------------
        #region フィールド

        private SeqVariableControl _target;
        
        #endregion //フィールド


        //------------------------------------------------------------
        #region コンストラクタ

        /// <summary>
        /// <see cref="SeqVariableValueChangedEventArgs"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="target">イベントの発生源の <see cref="SeqVariableControl"/> インスタンスです。</param>
        /// <param name="e">
        /// ベースとなるイベントデータです。
        /// </param>
        public SeqVariableValueChangedEventArgs(SeqVariableControl target, global::BraraTia.SoundFoundation.Windows.Forms.ValueChangedEventArgs e)
            : base(e.Commited, e.Synchronized)
        {
            // Only the source row is added; Commited and Synchronized were already copied from the
            // original arguments in the base call.
            this._target = target;
        }

        #endregion //コンストラクタ


        //------------------------------------------------------------
        #region プロパティ

        /// <summary>
        /// イベントの発生元の <see cref="SeqVariableControl"/> インスタンスを取得します。
        /// </summary>
        public SeqVariableControl Control
        {
            get { return this._target; }
        }

        #endregion //プロパティ
    }
}
