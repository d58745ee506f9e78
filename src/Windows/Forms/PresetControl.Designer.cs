namespace BraraTia.SoundMaker.Windows.Forms
{
    partial class PresetControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresetControl));
            this._presetTool = new System.Windows.Forms.ToolStrip();
            this._itemComboBox = new System.Windows.Forms.ToolStripComboBox();
            this._saveButton = new System.Windows.Forms.ToolStripButton();
            this._deleteButton = new System.Windows.Forms.ToolStripButton();
            System.Windows.Forms.ToolStripLabel label = new System.Windows.Forms.ToolStripLabel();
            this._presetTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // label
            // 
            label.Name = "label";
            resources.ApplyResources(label, "label");
            // 
            // _presetTool
            // 
            this._presetTool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._presetTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            label,
            this._itemComboBox,
            this._saveButton,
            this._deleteButton});
            resources.ApplyResources(this._presetTool, "_presetTool");
            this._presetTool.Name = "_presetTool";
            // 
            // _itemComboBox
            // 
            this._itemComboBox.DropDownWidth = 180;
            this._itemComboBox.Name = "_itemComboBox";
            resources.ApplyResources(this._itemComboBox, "_itemComboBox");
            this._itemComboBox.SelectedIndexChanged += new System.EventHandler(this.OnItemComboSelectionChanged);
            this._itemComboBox.TextUpdate += new System.EventHandler(this.OnItemComboTextChanged);
            // 
            // _saveButton
            // 
            this._saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._saveButton, "_saveButton");
            this._saveButton.Name = "_saveButton";
            this._saveButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // _deleteButton
            // 
            this._deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._deleteButton, "_deleteButton");
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Click += new System.EventHandler(this.OnDeleteClick);
            // 
            // PresetControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._presetTool);
            this.MinimumSize = new System.Drawing.Size(0, 25);
            this.Name = "PresetControl";
            this._presetTool.ResumeLayout(false);
            this._presetTool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolStrip _presetTool;
        private System.Windows.Forms.ToolStripComboBox _itemComboBox;
        private System.Windows.Forms.ToolStripButton _saveButton;
        private System.Windows.Forms.ToolStripButton _deleteButton;
    }
}
