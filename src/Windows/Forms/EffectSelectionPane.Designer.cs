namespace BraraTia.SoundMaker.Windows.Forms
{
    partial class EffectSelectionPane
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectSelectionPane));
            this._auxC = new BraraTia.SoundMaker.Windows.Forms.EffectAuxBusControl();
            this._auxB = new BraraTia.SoundMaker.Windows.Forms.EffectAuxBusControl();
            this._auxA = new BraraTia.SoundMaker.Windows.Forms.EffectAuxBusControl();
            this.SuspendLayout();
        
            this._auxC.BusType = MELRATRO.ProtocolSound.ToolSoundAuxBusType.AuxC;
            this._auxC.Label = "Aux C";
            resources.ApplyResources(this._auxC, "_auxC");
            this._auxC.MinimumSize = new System.Drawing.Size(400, 0);
            this._auxC.Name = "_auxC";
            this._auxC.SelectedEffectIndex = uint.MaxValue;
            this._auxC.EffectSelectChanged += new System.EventHandler(this.OnEffectSelectChanged);
        
            this._auxB.BusType = MELRATRO.ProtocolSound.ToolSoundAuxBusType.AuxB;
            this._auxB.Label = "Aux B";
            resources.ApplyResources(this._auxB, "_auxB");
            this._auxB.MinimumSize = new System.Drawing.Size(400, 0);
            this._auxB.Name = "_auxB";
            this._auxB.SelectedEffectIndex = uint.MaxValue;
            this._auxB.EffectSelectChanged += new System.EventHandler(this.OnEffectSelectChanged);
        
            this._auxA.Label = "Aux A";
            resources.ApplyResources(this._auxA, "_auxA");
            this._auxA.MinimumSize = new System.Drawing.Size(400, 0);
            this._auxA.Name = "_auxA";
            this._auxA.SelectedEffectIndex = uint.MaxValue;
            this._auxA.EffectSelectChanged += new System.EventHandler(this.OnEffectSelectChanged);
            // EffectSelectionPane
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._auxC);
            this.Controls.Add(this._auxB);
            this.Controls.Add(this._auxA);
            this.Name = "EffectSelectionPane";
            this.ResumeLayout(false);
        }

        private BraraTia.SoundMaker.Windows.Forms.EffectAuxBusControl _auxA;
        private BraraTia.SoundMaker.Windows.Forms.EffectAuxBusControl _auxB;
        private BraraTia.SoundMaker.Windows.Forms.EffectAuxBusControl _auxC;
    }
}
