using System.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms
{
    partial class EffectNoEffectPrameterControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Windows.Forms フォーム デザイナに必要なメソッドです。
        /// このメソッドの内容は変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label _noParametersLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectNoEffectPrameterControl));
            _noParametersLabel = new Label();
            this.SuspendLayout();
            // 
            // _noParametersLabel
            // 
            resources.ApplyResources(_noParametersLabel, "_noParametersLabel");
            _noParametersLabel.Name = "_noParametersLabel";
            // 
            // EffectNoEffectPrameterControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_noParametersLabel);
            this.Name = "EffectNoEffectPrameterControl";
            this.ResumeLayout(false);

        }
    }
}
