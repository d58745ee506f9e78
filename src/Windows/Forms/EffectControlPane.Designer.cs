using System;
using System.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms
{
    partial class EffectControlPane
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

        #region Windows フォーム コントロール コードで生成されたコード

        /// <summary>
        /// Windows.Forms フォーム デザイナに必要なメソッドです。
        /// このメソッドの内容は変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label _line;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectControlPane));
            this._viewerNotConnectedError = new ErrorProvider(this.components);
            this._presetControl = new PresetControl();
            this._effectSelectionPane = new EffectSelectionPane();
            this._effectParameterPane = new EffectParameterPane();
            _line = new Label();
            ((System.ComponentModel.ISupportInitialize)(this._viewerNotConnectedError)).BeginInit();
            this.SuspendLayout();
            // 
            // _line
            // 
            resources.ApplyResources(_line, "_line");
            _line.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            _line.Name = "_line";
            // 
            // _viewerNotConnectedError
            // 
            this._viewerNotConnectedError.ContainerControl = this;
            // 
            // _presetControl
            // 
            resources.ApplyResources(this._presetControl, "_presetControl");
            this._presetControl.DefaultPresetName = "";
            this._presetControl.ItemMax = 2147483647;
            this._presetControl.MinimumSize = new System.Drawing.Size(0, 25);
            this._presetControl.Name = "_presetControl";
            this._presetControl.LoadItem += new System.EventHandler<SoundMaker.Windows.Forms.PresetItemEventArgs>(this.OnLoadItem);
            this._presetControl.SaveItem += new System.EventHandler<SoundMaker.Windows.Forms.PresetItemEventArgs>(this.OnSaveItem);
            this._presetControl.DeleteItem += new System.EventHandler<SoundMaker.Windows.Forms.PresetItemEventArgs>(this.OnDeleteItem);
            // 
            // _effectSelectionPane
            // 
            resources.ApplyResources(this._effectSelectionPane, "_effectSelectionPane");
            this._effectSelectionPane.MinimumSize = new System.Drawing.Size(450, 0);
            this._effectSelectionPane.Name = "_effectSelectionPane";
            // 
            // _effectParameterPane
            // 
            resources.ApplyResources(this._effectParameterPane, "_effectParameterPane");
            this._effectParameterPane.MinimumSize = new System.Drawing.Size(450, 430);
            this._effectParameterPane.Name = "_effectParameterPane";
            // 
            // EffectControlPane
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._presetControl);
            this.Controls.Add(_line);
            this.Controls.Add(this._effectSelectionPane);
            this.Controls.Add(this._effectParameterPane);
            this.Name = "EffectControlPane";
            ((System.ComponentModel.ISupportInitialize)(this._viewerNotConnectedError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private PresetControl _presetControl;
        private EffectSelectionPane _effectSelectionPane;
        private EffectParameterPane _effectParameterPane;
        private System.Windows.Forms.ErrorProvider _viewerNotConnectedError;
    }
}
