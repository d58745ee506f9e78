/*
 * An in-game panel variant that applies Cafe list column styles to its list and plays sounds
 * through the preview player operator. Playing is allowed only while a preview player is selected,
 * and the panel subscribes to the MCSSound connection-change event when it is constructed.
 */
using System.Windows.Forms;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Preview.MCS;
using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Framework.Preview.Communications;

namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// 音データ作成支援ツールのツール・ウィンドウのゲーム操作を表示するクラスです。
    /// </summary>
    public class InGamePanelCafe : InGamePanel
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 初期化します。
        /// </summary>
        public InGamePanelCafe()
        {
            InitializeComponent();

            // リストの表示設定を反映させます。
            ListCtrlCafe.AddListColumnStyle(listCtrl);

            // Subscribing in the constructor routes connection changes from the MCSSound singleton
            // to this panel as soon as it exists.
            MCSSound.Instance.SndEditConnectionChanged += OnSndEditConnectionChanged;
        }

        /// <summary>
        /// 再生可能かどうかを返します。
        /// </summary>
        protected override bool CanPlay
        {
            // Play simply forwards to the operator, so this check is what keeps playback disabled
            // until a player has been selected.
            get { return PreviewPlayerOperator.SelectedPreviewPlayer != null; }
        }

        /// <summary>
        /// 指定した音を再生します。
        /// </summary>
        /// <param name="sound">再生する音。</param>
        protected override void Play(Sound sound)
        {
            PreviewPlayerOperator.Play(sound);
        }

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
        /// Creating the container here makes components non-null, so Dispose releases it on an
        /// explicit dispose.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
