namespace BraraTia.SoundMaker.Windows.Forms
{
    partial class MainWindowCafe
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindowCafe));
            this._previewStatusTool = new System.Windows.Forms.ToolStrip();
            this.lbl_MainOutputMode = new System.Windows.Forms.ToolStripLabel();
            this.cmb_MainOutputMode = new System.Windows.Forms.ToolStripComboBox();
            this.lbl_DrcOutputMode = new System.Windows.Forms.ToolStripLabel();
            this.cmb_DrcOutputMode = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._soundLamp = new System.Windows.Forms.ToolStripLabel();
            this._midiLamp = new System.Windows.Forms.ToolStripLabel();
            this.labelWarning = new System.Windows.Forms.Label();
            this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this.ConnectTool = new System.Windows.Forms.ToolStrip();
            this.cmb_ConnectTarget = new System.Windows.Forms.ToolStripComboBox();
            this.tsb_RunViewer = new System.Windows.Forms.ToolStripButton();
            this.tsb_RunPCViewer = new System.Windows.Forms.ToolStripButton();
            this.tsb_ConnectToViewer = new System.Windows.Forms.ToolStripButton();
            this.tsb_DisconnectFromViewer = new System.Windows.Forms.ToolStripButton();
            this.tsb_ConnectToPCViewer = new System.Windows.Forms.ToolStripButton();
            this.tsb_DisconnectFromPCViewer = new System.Windows.Forms.ToolStripButton();
            this.TopToolStripPanel.SuspendLayout();
            this._previewStatusTool.SuspendLayout();
            this.ConnectTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // TopToolStripPanel
            // 
            this.TopToolStripPanel.Controls.Add(this._previewStatusTool);
            resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
            this.TopToolStripPanel.Controls.Add(this.ConnectTool);
            this.TopToolStripPanel.Controls.SetChildIndex(this._previewStatusTool, 0);
            // 
            // LeftToolStripPanel
            // 
            resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
            // 
            // BottomToolStripPanel
            // 
            resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
            // 
            // RightToolStripPanel
            // 
            resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
            // 
            // _previewStatusTool
            // 
            resources.ApplyResources(this._previewStatusTool, "_previewStatusTool");
            this._previewStatusTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_MainOutputMode,
            this.cmb_MainOutputMode,
            this.lbl_DrcOutputMode,
            this.cmb_DrcOutputMode,
            this.toolStripSeparator1,
            this._soundLamp,
            this._midiLamp});
            this._previewStatusTool.Name = "_previewStatusTool";
            this._previewStatusTool.Tag = "PreviewStatusTool";
            // 
            // lbl_MainOutputMode
            // 
            this.lbl_MainOutputMode.Name = "lbl_MainOutputMode";
            resources.ApplyResources(this.lbl_MainOutputMode, "lbl_MainOutputMode");
            // 
            // cmb_MainOutputMode
            // 
            resources.ApplyResources(this.cmb_MainOutputMode, "cmb_MainOutputMode");
            this.cmb_MainOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_MainOutputMode.Name = "cmb_MainOutputMode";
            this.cmb_MainOutputMode.SelectedIndexChanged += new System.EventHandler(this.OnMainOutputModeChanged);
            // 
            // lbl_DrcOutputMode
            // 
            this.lbl_DrcOutputMode.Name = "lbl_DrcOutputMode";
            resources.ApplyResources(this.lbl_DrcOutputMode, "lbl_DrcOutputMode");
            // 
            // cmb_DrcOutputMode
            // 
            this.cmb_DrcOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DrcOutputMode.DropDownWidth = 100;
            resources.ApplyResources(this.cmb_DrcOutputMode, "cmb_DrcOutputMode");
            this.cmb_DrcOutputMode.Name = "cmb_DrcOutputMode";
            this.cmb_DrcOutputMode.SelectedIndexChanged += new System.EventHandler(this.OnDrcOutputModeChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // _soundLamp
            // 
            this._soundLamp.Name = "_soundLamp";
            resources.ApplyResources(this._soundLamp, "_soundLamp");
            // 
            // _midiLamp
            // 
            this._midiLamp.Name = "_midiLamp";
            resources.ApplyResources(this._midiLamp, "_midiLamp");
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // pictureBoxWarning
            // 
            this.pictureBoxWarning.InitialImage = null;
            resources.ApplyResources(this.pictureBoxWarning, "pictureBoxWarning");
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.TabStop = false;
            // 
            // ConnectTool
            // 
            this.ConnectTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmb_ConnectTarget,
            this.tsb_RunViewer,
            this.tsb_RunPCViewer,
            this.tsb_ConnectToViewer,
            this.tsb_DisconnectFromViewer,
            this.tsb_ConnectToPCViewer,
            this.tsb_DisconnectFromPCViewer});
            this.ConnectTool.Name = "ConnectTool";
            this.ConnectTool.Tag = "ConnectTool";
            // 
            // cmb_ConnectTarget
            // 
            this.cmb_ConnectTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ConnectTarget.Items.AddRange(new object[] {
            resources.GetString("cmb_ConnectTarget.Items"),
            resources.GetString("cmb_ConnectTarget.Items1")});
            this.cmb_ConnectTarget.Name = "cmb_ConnectTarget";
            resources.ApplyResources(this.cmb_ConnectTarget, "cmb_ConnectTarget");
            // 
            // tsb_RunViewer
            // 
            this.tsb_RunViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsb_RunViewer.Name = "tsb_RunViewer";
            resources.ApplyResources(this.tsb_RunViewer, "tsb_RunViewer");
            this.tsb_RunViewer.VisibleChanged += new System.EventHandler(this.OnConnectToolItemVisibleChanged);
            // 
            // tsb_RunPCViewer
            // 
            this.tsb_RunPCViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsb_RunPCViewer.Name = "tsb_RunPCViewer";
            resources.ApplyResources(this.tsb_RunPCViewer, "tsb_RunPCViewer");
            this.tsb_RunPCViewer.VisibleChanged += new System.EventHandler(this.OnConnectToolItemVisibleChanged);
            // 
            // tsb_ConnectToViewer
            // 
            this.tsb_ConnectToViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsb_ConnectToViewer.Name = "tsb_ConnectToViewer";
            resources.ApplyResources(this.tsb_ConnectToViewer, "tsb_ConnectToViewer");
            this.tsb_ConnectToViewer.VisibleChanged += new System.EventHandler(this.OnConnectToolItemVisibleChanged);
            // 
            // tsb_DisconnectFromViewer
            // 
            this.tsb_DisconnectFromViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsb_DisconnectFromViewer.Name = "tsb_DisconnectFromViewer";
            resources.ApplyResources(this.tsb_DisconnectFromViewer, "tsb_DisconnectFromViewer");
            this.tsb_DisconnectFromViewer.VisibleChanged += new System.EventHandler(this.OnConnectToolItemVisibleChanged);
            // 
            // tsb_ConnectToPCViewer
            // 
            this.tsb_ConnectToPCViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsb_ConnectToPCViewer.Name = "tsb_ConnectToPCViewer";
            resources.ApplyResources(this.tsb_ConnectToPCViewer, "tsb_ConnectToPCViewer");
            this.tsb_ConnectToPCViewer.VisibleChanged += new System.EventHandler(this.OnConnectToolItemVisibleChanged);
            // 
            // tsb_DisconnectFromPCViewer
            // 
            this.tsb_DisconnectFromPCViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsb_DisconnectFromPCViewer.Name = "tsb_DisconnectFromPCViewer";
            resources.ApplyResources(this.tsb_DisconnectFromPCViewer, "tsb_DisconnectFromPCViewer");
            this.tsb_DisconnectFromPCViewer.VisibleChanged += new System.EventHandler(this.OnConnectToolItemVisibleChanged);
            // 
            // MainWindowCafe
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MainWindowCafe";
            this.TopToolStripPanel.ResumeLayout(false);
            this.TopToolStripPanel.PerformLayout();
            this._previewStatusTool.ResumeLayout(false);
            this._previewStatusTool.PerformLayout();
            this.ConnectTool.ResumeLayout(false);
            this.ConnectTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Under Mono a tool strip lays its items out again when one shows but not when one hides,
        /// so the connect strip is laid out on every change.
        /// </summary>
        private void OnConnectToolItemVisibleChanged(object sender, System.EventArgs e)
        {
            this.ConnectTool.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip _previewStatusTool;
        private System.Windows.Forms.ToolStripComboBox cmb_MainOutputMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel _soundLamp;
        private System.Windows.Forms.ToolStripLabel _midiLamp;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.PictureBox pictureBoxWarning;
        private System.Windows.Forms.ToolStripLabel lbl_MainOutputMode;
        private System.Windows.Forms.ToolStripLabel lbl_DrcOutputMode;
        private System.Windows.Forms.ToolStripComboBox cmb_DrcOutputMode;
        private System.Windows.Forms.ToolStrip ConnectTool;
        private System.Windows.Forms.ToolStripComboBox cmb_ConnectTarget;
        private System.Windows.Forms.ToolStripButton tsb_RunViewer;
        private System.Windows.Forms.ToolStripButton tsb_RunPCViewer;
        private System.Windows.Forms.ToolStripButton tsb_ConnectToViewer;
        private System.Windows.Forms.ToolStripButton tsb_DisconnectFromViewer;
        private System.Windows.Forms.ToolStripButton tsb_ConnectToPCViewer;
        private System.Windows.Forms.ToolStripButton tsb_DisconnectFromPCViewer;
    }
}
