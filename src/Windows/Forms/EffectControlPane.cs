/*
 * A user control that edits effect settings and sends them to the sound device. Initialize stores
 * the device type and the shared parameter collection, fills the selection pane, and shows its
 * selected set in the parameter pane. Selection changes replace that set. Loading a preset writes
 * its stored data into the collection and then synchronizes. Saving reads the collection into the
 * preset configuration, saves it and raises ChangePresets. PresetConfiguration must be set before
 * any preset operation, because each one reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BraraTia.SoundMaker;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Configurations;
using BraraTia.SoundMaker.Framework.Windows;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Preview.MCS;
using BraraTia.SoundMaker.Resources;
using BraraTia.SoundMaker.Preview.Configurations;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public partial class EffectControlPane : UserControl
    {
        #region member

        /// <summary>
        /// Read only by Synchronize, to decide whether to show the viewer-only error icon; a null
        /// manager clears the icon.
        /// </summary>
        private PreviewPlayerManagerCafe _previewPlayerManager = null;
        private PresetConfigurationCafe _presetConfiguration;
        /// <summary>
        /// The collection that preset load and save act on and that Synchronize sends; it is null
        /// until Initialize.
        /// </summary>
        private EffectParameterCollectionCafe _parameterSets = null;

        /// <summary>
        /// Passed with every SetEffectParameters call; it stays 0 until Initialize sets it.
        /// </summary>
        private uint _deviceTypeValue = 0;

        /// <summary>
        /// While true, Synchronize returns without sending; OnLoadItem sets it only while applying
        /// preset data.
        /// </summary>
        private bool _communicationLocked = false;

        #endregion member

        //--------------------------------------------------------------------------------------------------
        #region public event

        public event EventHandler ChangePresets;

        #endregion public event

        //--------------------------------------------------------------------------------------------------
        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EffectControlPane()
        {
            this.InitializeComponent();
            // Wired after InitializeComponent, because the selection pane exists only after that
            // call.
            this._effectSelectionPane.EffectSelectChanged += new EventHandler(this.OnEffectSelectChanged);
        }

        #endregion constructor

        //--------------------------------------------------------------------------------------------------
        #region public property

        public PreviewPlayerManagerCafe PreviewPlayerManager
        {
            get { return this._previewPlayerManager; }
            set { this._previewPlayerManager = value; }
        }

        public PresetConfigurationCafe PresetConfiguration
        {
            get { return this._presetConfiguration; }
            set { this._presetConfiguration = value; }
        }

        /// <summary>
        /// エフェクトパラメータ
        /// </summary>
        public EffectParameterSetCafe Parameters
        {
            get
            {
                return this._effectParameterPane.Parameters;
            }

            set
            {
                // A null value is ignored, so the parameter pane keeps its current set.
                if (value != null)
                {
                    this._effectParameterPane.Parameters = value;
                }
            }
        }
        #endregion public property

        //--------------------------------------------------------------------------------------------------
        #region public function

        public void ResetItemText()
        {
            this._presetControl.ResetItemText();
        }

        public void ClearItemText()
        {
            this._presetControl.ClearItemText();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize(uint deviceTypeValue, EffectParameterCollectionCafe parameterSets)
        {
            // Order matters: the selection pane is initialized before its SelectedParameters is
            // read for the parameter pane.
            this._deviceTypeValue = deviceTypeValue;

            // エフェクト設定
            this._parameterSets = parameterSets;

            // エフェクト選択ペイン
            this._effectSelectionPane.Initialize(parameterSets);

            //パラメータペイン
            this._effectParameterPane.Parameters = this._effectSelectionPane.SelectedParameters;

            // プリセットコンボボックス初期化
            this._presetControl.DefaultPresetName = MessageResource.Label_NewPresetName;
            // DefaultPresetName is set first so that this reset sees the new default name.
            this._presetControl.ResetItemText();
        }

        /// <summary>
        /// プリセットの更新
        /// </summary>
        public void UpdatePresets()
        {
            // Used by outside callers and does not raise ChangePresets; if the selected name is no
            // longer among the presets, the combo text is cleared.
            this._presetControl.InitializeItems(this.PresetConfiguration.Effects.ToArray());
            this._presetControl.Enabled = true;

            if (!this.PresetConfiguration.Effects.Contains(this._presetControl.SelectedItemName))
            {
                this.ClearItemText();
            }
        }

        /// <summary>
        /// プリセットの削除
        /// </summary>
        public void ClearPresets()
        {
            // An empty list plus disabling keeps preset actions unavailable until UpdatePresets
            // runs again.
            this._presetControl.InitializeItems(new object[0]);
            this._presetControl.Enabled = false;
        }

        /// <summary>
        /// エフェクトパラメータの同期
        /// </summary>
        public void Synchronize()
        {
            if (this._communicationLocked)
            {
                return;
            }
            // Sends the whole collection each time, not only the changed set.
            MCSSound.Instance.SetEffectParameters(this._parameterSets, this._deviceTypeValue);

            if (this._viewerNotConnectedError == null)
            {
                return;
            }
            if (this.PreviewPlayerManager != null && this.PreviewPlayerManager.IsSynchronizedViewer == false)
            {
                this._viewerNotConnectedError.SetIconAlignment(this, ErrorIconAlignment.TopLeft);
                // Negative padding equal to the icon width moves a TopLeft icon from outside the
                // control onto its top-left corner.
                this._viewerNotConnectedError.SetIconPadding(this, -this._viewerNotConnectedError.Icon.Width);
                this._viewerNotConnectedError.SetError(this, MessageResource.Message_ThisControlIsViewerOnly);
            }
            else
            {
                this._viewerNotConnectedError.Clear();
            }
        }

        #endregion public function

        //--------------------------------------------------------------------------------------------------
        #region private function

        private void UpdatePresetsInternal()
        {
            // Called after this control's own save or delete; it raises ChangePresets so other
            // listeners can reload, but it does not check the selected name.
            this._presetControl.InitializeItems(this.PresetConfiguration.Effects.ToArray());
            this._presetControl.Enabled = true;

            if (this.ChangePresets != null)
            {
                this.ChangePresets(this, EventArgs.Empty);
            }
        }

        private void OnLoadItem(object sender, PresetItemEventArgs e)
        {
            this._communicationLocked = true;
            // The finally block releases the lock even if Apply throws, but Synchronize then does
            // not run, because the exception propagates.
            try
            {
                new EffectDataApplierCafe(this._parameterSets).Apply(
                    this.PresetConfiguration.Effects[e.ItemName]);
            }
            finally
            {
                this._communicationLocked = false;
            }

            // A single send after the whole preset is applied.
            this.Synchronize();
        }

        private void OnSaveItem(object sender, PresetItemEventArgs e)
        {
            if (this.PresetConfiguration.Effects.Contains(e.ItemName))
            {
                // Any answer but Yes, including Cancel or the No default, leaves the existing
                // preset unchanged.
                if (ApplicationBase.Instance.UIService.ShowMessageBox(
                    string.Format(Framework.Resources.MessageResource.Message_ConfirmOverwritePreset, e.ItemName),
                    null, AppMessageBoxButton.YesNoCancel, AppMessageBoxImage.Question, AppMessageBoxResult.No)
                    != AppMessageBoxResult.Yes)
                {
                    return;
                }
            }
            else
            {
                // A new name first gets an empty entry, so the indexer below can find it for
                // Extract.
                this.PresetConfiguration.Effects.Add(
                    new SoundMaker.Configurations.Schemas.XmlEffectData()
                    {
                        Name = e.ItemName,
                        Effects = new SoundMaker.Configurations.Schemas.XmlEffects(),
                    });
            }

            new EffectDataApplierCafe(this._parameterSets).Extract(
                this.PresetConfiguration.Effects[e.ItemName]);

            // Saved before the refresh, so the list and ChangePresets listeners see persisted
            // data.
            this.PresetConfiguration.Save();
            this.UpdatePresetsInternal();
        }

        private void OnDeleteItem(object sender, PresetItemEventArgs e)
        {
            if (ApplicationBase.Instance.UIService.ShowMessageBox(
                string.Format(Framework.Resources.MessageResource.Message_ConfirmDeletePreset, e.ItemName),
                null, AppMessageBoxButton.YesNoCancel, AppMessageBoxImage.Question, AppMessageBoxResult.No)
                != AppMessageBoxResult.Yes)
            {
                return;
            }

            this.PresetConfiguration.Effects.Remove(e.ItemName);
            this.PresetConfiguration.Save();
            this.UpdatePresetsInternal();

            // Cleared after the refresh because the deleted name is no longer in the list.
            this.ClearItemText();
        }

        private void OnEffectSelectChanged(object sender, EventArgs e)
        {
            var effectSelectionPane = sender as EffectSelectionPane;
            // Going through the Parameters setter means a null selection is ignored.
            this.Parameters = effectSelectionPane.SelectedParameters;
        }
        #endregion private function
    }
}
