namespace BraraTia.SoundMaker.Windows.Forms
{
    partial class PreviewPlayerControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewPlayerControl));
            this._play = new System.Windows.Forms.Button();
            this._pause = new System.Windows.Forms.Button();
            this._stop = new System.Windows.Forms.Button();
            this._index = new System.Windows.Forms.Label();
            this._name = new System.Windows.Forms.Label();
            this._itemHeader = new System.Windows.Forms.Panel();
            this._state = new System.Windows.Forms.Label();
            this._repeat = new System.Windows.Forms.CheckBox();
            this.lbl_SoloPlay = new System.Windows.Forms.Label();
            this._iconPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_Mute = new System.Windows.Forms.Label();
            this._itemHeader.SuspendLayout();
            this._iconPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _play
            // 
            this._play.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._play, "_play");
            this._play.Name = "_play";
            this._play.UseVisualStyleBackColor = true;
            this._play.Click += new System.EventHandler(this.OnPlayClick);
            this._play.Enter += new System.EventHandler(this.OnChildlenEnter);
            this._play.Leave += new System.EventHandler(this.OnChildlenLeave);
            // 
            // _pause
            // 
            this._pause.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._pause, "_pause");
            this._pause.Name = "_pause";
            this._pause.UseVisualStyleBackColor = true;
            this._pause.Click += new System.EventHandler(this.OnPauseClick);
            this._pause.Enter += new System.EventHandler(this.OnChildlenEnter);
            this._pause.Leave += new System.EventHandler(this.OnChildlenLeave);
            // 
            // _stop
            // 
            this._stop.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._stop, "_stop");
            this._stop.Name = "_stop";
            this._stop.UseVisualStyleBackColor = true;
            this._stop.Click += new System.EventHandler(this.OnStopClick);
            this._stop.Enter += new System.EventHandler(this.OnChildlenEnter);
            this._stop.Leave += new System.EventHandler(this.OnChildlenLeave);
            // 
            // _index
            // 
            this._index.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._index, "_index");
            this._index.Name = "_index";
            // 
            // _name
            // 
            resources.ApplyResources(this._name, "_name");
            this._name.BackColor = System.Drawing.Color.Transparent;
            this._name.Name = "_name";
            // 
            // _itemHeader
            // 
            this._itemHeader.BackColor = System.Drawing.SystemColors.Control;
            this._itemHeader.Controls.Add(this._state);
            this._itemHeader.Controls.Add(this._index);
            resources.ApplyResources(this._itemHeader, "_itemHeader");
            this._itemHeader.Name = "_itemHeader";
            // 
            // _state
            // 
            this._state.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._state, "_state");
            this._state.Name = "_state";
            // 
            // _repeat
            // 
            resources.ApplyResources(this._repeat, "_repeat");
            this._repeat.Name = "_repeat";
            this._repeat.UseVisualStyleBackColor = true;
            this._repeat.CheckedChanged += new System.EventHandler(this.OnRepeatCheckedChanged);
            this._repeat.Enter += new System.EventHandler(this.OnChildlenEnter);
            this._repeat.Leave += new System.EventHandler(this.OnChildlenLeave);
            // 
            // lbl_SoloPlay
            // 
            resources.ApplyResources(this.lbl_SoloPlay, "lbl_SoloPlay");
            this.lbl_SoloPlay.Name = "lbl_SoloPlay";
            // 
            // _iconPanel
            // 
            this._iconPanel.Controls.Add(this.lbl_Mute);
            this._iconPanel.Controls.Add(this.lbl_SoloPlay);
            resources.ApplyResources(this._iconPanel, "_iconPanel");
            this._iconPanel.Name = "_iconPanel";
            // 
            // lbl_Mute
            // 
            resources.ApplyResources(this.lbl_Mute, "lbl_Mute");
            this.lbl_Mute.Name = "lbl_Mute";
            // 
            // PreviewPlayerControl
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._repeat);
            this.Controls.Add(this._stop);
            this.Controls.Add(this._name);
            this.Controls.Add(this._pause);
            this.Controls.Add(this._itemHeader);
            this.Controls.Add(this._play);
            this.Controls.Add(this._iconPanel);
            this.Name = "PreviewPlayerControl";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this._itemHeader.ResumeLayout(false);
            this._iconPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button _play;
        private System.Windows.Forms.Button _pause;
        private System.Windows.Forms.Button _stop;
        private System.Windows.Forms.Label _index;
        private System.Windows.Forms.Label _name;
        private System.Windows.Forms.Panel _itemHeader;
        private System.Windows.Forms.Label _state;
        private System.Windows.Forms.CheckBox _repeat;
        private System.Windows.Forms.Label lbl_SoloPlay;
        private System.Windows.Forms.FlowLayoutPanel _iconPanel;
        private System.Windows.Forms.Label lbl_Mute;
    }
}
