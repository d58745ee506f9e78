/*
 * Shows and edits one sequence variable as a single row: a check box labelled with the variable
 * number, a numeric editor for the value to write, and a read-only text box for the value
 * currently in use. Toggling the check box, whether by click or through Checked, recolours the row
 * and re-raises CheckedChanged from this control. A change in the editor is re-raised as
 * ValueChanged with this control as sender. The current value is display-only and raises no event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using BraraTia.SoundFoundation.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// シーケンス変数の表示・編集を行うコントロールを表します。
    /// </summary>
    public class SeqVariableControl : NUserControl
    {
        //------------------------------------------------------------
        #region フィールド

        private uint _index = 0;
        /// <summary>
        /// The text box is only rewritten when CurrentValue is assigned; this initializer sets the
        /// field alone.
        /// </summary>
        private int _currentValue = Preview.SeqVariableCafe.InvalidValue;

        #endregion //フィールド


        //------------------------------------------------------------
        #region イベント

        /// <summary>
        /// <see cref="Checked"/> プロパティが変更された時に発生します。
        /// </summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// <see cref="EditValue"/> プロパティが変更された時に発生します。
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;

        #endregion //イベント


        //------------------------------------------------------------
        #region コンストラクタ

        /// <summary>
        /// <see cref="SeqVariableControl"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SeqVariableControl()
        {
            // Must run first, because UpdateIndex and UpdateForeColor below read _check and
            // _varEdit, which are created here.
            InitializeComponent();

            UpdateIndex();
            // Applies the colour for the check box's initial state, since no CheckedChanged has
            // fired yet to do it.
            UpdateForeColor();
        }

        #endregion //コンストラクタ


        //------------------------------------------------------------
        #region プロパティ

        /// <summary>
        /// シーケンス変数をエディットするかどうかを取得または設定します。
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool Checked
        {
            get { return this._check.Checked; }
            set
            {
                // Assigning a different value makes the check box raise CheckedChanged, which runs
                // OnCheckedChanged, so code-driven changes recolour the row and notify listeners
                // just as clicks do.
                this._check.Checked = value;
            }
        }
        
        /// <summary>
        /// シーケンス変数の番号を取得または設定します。
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(0)]
        public uint Index
        {
            get { return this._index; }
            set
            {
                // An unchanged number skips the label rewrite.
                if (value == this._index) return;

                this._index = value;
                UpdateIndex();
            }
        }

        /// <summary>
        /// エディットしているシーケンス変数の値を取得または設定します。
        /// </summary>
        [Category("Behavior")]
        public int EditValue
        {
            // Convert.ToInt32 rounds the decimal to the nearest integer, with ties going to even.
            get { return Convert.ToInt32(this._varEdit.Value); }
            set
            {
                this._varEdit.Value = Convert.ToDecimal(value);
            }
        }

        /// <summary>
        /// 現在参照されているシーケンス変数の値を取得または設定します。
        /// </summary>
        [Category("Behavior")]
        [ReadOnly(true)]
        public int CurrentValue
        {
            get
            {
                return this._currentValue;
            }
            set
            {
                // A real value is shown as its number, for example 5 as "5", and InvalidValue is
                // shown as "-"; the raw value is stored either way, so the getter returns
                // InvalidValue rather than the text.
                if (value != Preview.SeqVariableCafe.InvalidValue)
                {
                    this._varValue.Text = value.ToString();
                }
                else
                {
                    this._varValue.Text = "-";
                }

                this._currentValue = value;
            }
        }

        #endregion //プロパティ


        //------------------------------------------------------------
        #region メソッド

        /// <summary>
        /// <see cref="CheckedChanged"/> イベントを発生させます。
        /// </summary>
        /// <param name="sender">イベントの送信元です。</param>
        /// <param name="e">イベントデータを保持する引数です。</param>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            UpdateForeColor();
            if (this.CheckedChanged != null)
            {
                // Re-raised with this row as sender instead of the inner check box, so listeners
                // can read Index and Checked from it.
                this.CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// <see cref="ValueChanged"/> イベントを発生させます。
        /// </summary>
        /// <param name="sender">イベントの送信元です。</param>
        /// <param name="e">イベントデータを保持する引数です。</param>
        private void OnValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        /// <summary>
        /// <see cref="Index"/> プロパティが変更されたときの処理を行います。
        /// </summary>
        private void UpdateIndex()
        {
            // For example, Index 3 gives the label "3 :".
            this._check.Text = this._index.ToString() + " :";
        }

        /// <summary>
        /// 表示色を更新します。
        /// </summary>
        private void UpdateForeColor()
        {
            // Unchecked rows draw the check box and editor in GrayText; the current-value text box
            // keeps its own colour.
            Color color = (this._check.Checked) ? SystemColors.ControlText : SystemColors.GrayText;

            this._check.ForeColor = color;
            this._varEdit.ForeColor = color;
        }

        #endregion //メソッド


        //------------------------------------------------------------
        #region デザイナ

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox _varValue;
        private NumericEdit _varEdit;
        private System.Windows.Forms.CheckBox _check;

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
        /// Creates the three child controls, applies the resource layout, makes the editor step by
        /// 1 between its Minimum and Maximum, and wires the editor and check box events to the
        /// forwarding handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeqVariableControl));
            this._varValue = new System.Windows.Forms.TextBox();
            this._varEdit = new NumericEdit();
            this._check = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _varValue
            // 
            this._varValue.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this._varValue, "_varValue");
            this._varValue.Name = "_varValue";
            this._varValue.ReadOnly = true;
            this._varValue.ShortcutsEnabled = false;
            // 
            // _varEdit
            // 
            resources.ApplyResources(this._varEdit, "_varEdit");
            this._varEdit.EditMode = NumericEditMode.UpDownAndSlider;
            this._varEdit.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._varEdit.LargeChange = new decimal(new int[] { 10, 0, 0, 0 });
            this._varEdit.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this._varEdit.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this._varEdit.MinimumSize = new System.Drawing.Size(116, 23);
            this._varEdit.Name = "_varEdit";
            this._varEdit.SmallChange = new decimal(new int[] { 1, 0, 0, 0 });
            this._varEdit.TickFrequency = new decimal(new int[] { 5000, 0, 0, 0 });
            this._varEdit.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this._varEdit.UpDownEditWidth = 90;
            this._varEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this._varEdit.ValueChanged += new ValueChangedEventHandler(this.OnValueChanged);
            // 
            // _check
            // 
            resources.ApplyResources(this._check, "_check");
            this._check.Name = "_check";
            this._check.UseVisualStyleBackColor = true;
            this._check.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // SeqVariableControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._varValue);
            this.Controls.Add(this._varEdit);
            this.Controls.Add(this._check);
            this.MinimumSize = new System.Drawing.Size(300, 0);
            this.Name = "SeqVariableControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion //デザイナ
    }


    /// <summary>
    /// Ordered list of rows with no added behaviour; SeqVariableSetControl fills it so that
    /// position i holds the row whose Index is i.
    /// </summary>
    public class SeqVariableControlCollection : System.Collections.ObjectModel.Collection<SeqVariableControl>
    {
        //------------------------------------------------------------
        #region コンストラクタ

        /// <summary>
        /// <see cref="SeqVariableControlCollection"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SeqVariableControlCollection()
        {
        }

        #endregion //コンストラクタ
    }
}
