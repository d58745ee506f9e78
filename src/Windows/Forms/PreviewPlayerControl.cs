/*
 * Shows one preview slot as a list row: the slot index, a state icon, a sound-type icon, the
 * sound's display name, and play, pause, stop and repeat buttons that drive the PreviewPlayerCafe
 * passed to the constructor. The control listens to the player's sound, state, repeat and mute
 * events, to project close and reload, and to application activation, and refreshes buttons, name,
 * icons and colors in response. A sound reaches the player by name through Attach, from the Item
 * setter or from dropped project data, and is resolved against the project's component dictionary.
 * UpdateItem then moves parameter-change subscriptions from the old sound to the new one, while
 * _selected and _focused together choose one of three color sets.
 */
using System;
using System.Windows.Forms;
using xml = System.Xml;
using System.IO;
using System.Drawing;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Windows;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Framework.Resources;

namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// プレビューのためのプレイヤーメントコントロールを表します。
    /// </summary>
    public partial class PreviewPlayerControl : NUserControl
    {
        #region type members

        #region --------- Images

        // リソースのイメージを初期化する時に参照されます。順序が重要です。
        private static class Images
        {
            /// <summary>
            /// The three lists are filled once by the static constructor, and each image's position
            /// in its list must equal the value of the matching enum member; for example
            /// ButtonID.Pause is 2 and is the third button image added.
            /// </summary>
            private static ImageList _iconImages;
            private static ImageList _buttonImages;
            private static ImageList _stateImages;

            /// <summary>
            /// Runs once, before the first use of Images, so every control shares the same lists.
            /// Each bitmap is added with UIServiceBase.TransparentColor as its mask color, so
            /// pixels of that color are drawn transparent.
            /// </summary>
            static Images()
            {
                // サウンドタイプを表示する用のイメージ。
                // 順序が重要です。
                _iconImages = new ImageList();
                // The lists hold 24-bit images at a fixed size, and ImageList scales any bitmap of
                // another size to it.
                _iconImages.ColorDepth = ColorDepth.Depth24Bit;
                _iconImages.ImageSize = new Size(16, 16);

                _iconImages.Images.Add(ImageResource.BitmapIconStreamSound, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconWaveSound, UIServiceBase.TransparentColor);
                // The wave sound bitmap is added a second time so that slots 1 and 2
                // (IconID.WaveSound and IconID.WaveSoundCo) both hold an image and every later
                // index stays aligned with IconID.
                _iconImages.Images.Add(ImageResource.BitmapIconWaveSound, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconSequenceSound, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconSequenceSoundSet, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconBank, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconWaveArchive, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconGroup, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconPlayer, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconSoundSet, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconInstrument, UIServiceBase.TransparentColor);

                // ボタンに表示する用のイメージ。
                // 順序が重要です。
                _buttonImages = new ImageList();
                _buttonImages.ColorDepth = ColorDepth.Depth24Bit;
                // Button images are 14x14, smaller than the 16x16 icon and state lists.
                _buttonImages.ImageSize = new Size(14, 14);

                // Play, pause and stop each get a normal image followed by a disabled image;
                // repeat gets three images (normal, selected, disabled), so the indices run 0 to 8
                // as in ButtonID.
                _buttonImages.Images.Add(ImageResource.BitmapIconPlaySmall, UIServiceBase.TransparentColor);
                _buttonImages.Images.Add(ImageResource.BitmapIconPlaySmall_Disabled, UIServiceBase.TransparentColor);
                _buttonImages.Images.Add(ImageResource.BitmapIconPauseSmall, UIServiceBase.TransparentColor);
                _buttonImages.Images.Add(ImageResource.BitmapIconPauseSmall_Disabled, UIServiceBase.TransparentColor);
                _buttonImages.Images.Add(ImageResource.BitmapIconStopSmall, UIServiceBase.TransparentColor);
                _buttonImages.Images.Add(ImageResource.BitmapIconStopSmall_Disabled, UIServiceBase.TransparentColor);
                _buttonImages.Images.Add(ImageResource.BitmapIconRepeatSmall, UIServiceBase.TransparentColor);
                _buttonImages.Images.Add(ImageResource.BitmapIconRepeatSmall_Selected, UIServiceBase.TransparentColor);
                _buttonImages.Images.Add(ImageResource.BitmapIconRepeatSmall_Disabled, UIServiceBase.TransparentColor);

                // ステートを表示する用のイメージ。
                // 順序が重要です。
                _stateImages = new ImageList();
                _stateImages.ColorDepth = ColorDepth.Depth24Bit;
                _stateImages.ImageSize = new Size(16, 16);

                // Indices 0 to 4 match StateID; the Disabled image at index 0 is also the fallback
                // for unlisted player states.
                _stateImages.Images.Add(ImageResource.BitmapIconStateDisabled, UIServiceBase.TransparentColor);
                _stateImages.Images.Add(ImageResource.BitmapIconStateStopped, UIServiceBase.TransparentColor);
                _stateImages.Images.Add(ImageResource.BitmapIconStatePreparing, UIServiceBase.TransparentColor);
                _stateImages.Images.Add(ImageResource.BitmapIconStatePlaying, UIServiceBase.TransparentColor);
                _stateImages.Images.Add(ImageResource.BitmapIconStatePaused, UIServiceBase.TransparentColor);
            }

            /// <summary>
            /// サウンドタイプ表示用イメージを取得します。
            /// </summary>
            public static ImageList IconImages
            {
                get { return _iconImages; }
            }

            /// <summary>
            /// ボタン表示用イメージを取得します。
            /// </summary>
            public static ImageList ButtonImages
            {
                get { return _buttonImages; }
            }

            /// <summary>
            /// ステートの表示用イメージを取得します。
            /// </summary>
            public static ImageList StateImages
            {
                get { return _stateImages; }
            }

            // 順序が重要です。
            public enum IconID
            {
                /// <summary>
                /// None is -1 and is never a valid list index, so OnPaint checks for it before
                /// drawing.
                /// </summary>
                None = -1,
                Stream = 0,
                WaveSound = 1,
                WaveSoundCo = 2,
                Seq = 3,
                SeqSet = 4,
                Bank = 5,
                WaveArchive = 6,
                Group = 7,
                Player = 8,
                SoundSet = 9,
                Instrument = 10,
            }

            // 順序が重要です。
            public enum ButtonID
            {
                /// <summary>
                /// Only None has an explicit value; the members after it count up from -1, so Play
                /// is 0 and Repeat_Disabled is 8.
                /// </summary>
                None = -1,
                Play,
                Play_Disabled,
                Pause,
                Pause_Disabled,
                Stop,
                Stop_Disabled,
                Repeat,
                Repeat_Selected,
                Repeat_Disabled,
            }

            // 順序が重要です。
            public enum StateID
            {
                /// <summary>
                /// As in ButtonID, Disabled is 0 and Paused is 4 because the implicit values count
                /// up from None.
                /// </summary>
                None = -1,
                Disabled,
                Stopped,
                Preparing,
                Playing,
                Paused,
            }
        }
        #endregion

        #endregion

        #region static members

        /// <summary>
        /// Data format name that dragged project data is looked up under; its payload is read as a
        /// byte array of XML.
        /// </summary>
        private const string clipboardDataName = "BraraTiaSoundMakerData";

        #endregion

        #region instance members

        #region --------- fields

        /// <summary>
        /// The player this control drives and reflects; it is set once in the constructor.
        /// </summary>
        private PreviewPlayerCafe _previewPlayer;

        /// <summary>
        /// Header colors go to the _index text and the _itemHeader background; item colors go to
        /// the _name text and the control's own background. InitializeColor fills them all.
        /// </summary>
        private Color _headerForeColor;
        private Color _headerBackColor;

        /// <summary>
        /// The Selected set is used when the control is selected, focused and the window is active;
        /// the NoFocus set is used when it is selected otherwise.
        /// </summary>
        private Color _headerForeColorSelected;
        private Color _headerBackColorSelected;
        private Color _headerForeColorSelectedNoFocus;
        private Color _headerBackColorSelectedNoFocus;

        private Color _itemForeColor;
        private Color _itemBackColor;

        private Color _itemForeColorSelected;
        private Color _itemBackColorSelected;
        private Color _itemForeColorSelectedNoFocus;
        private Color _itemBackColorSelectedNoFocus;

        /// <summary>
        /// The sound whose parameter events this control is currently subscribed to. UpdateItem
        /// compares it with the player's Item to detect that the sound has changed.
        /// </summary>
        private Sound _targetSound;
        /// <summary>
        /// The name of the sound last attached or displayed, used to re-resolve the sound after a
        /// project reload or close. Attach stores an empty string instead of null, so
        /// UpdateItem(true) always passes GetValidSound a non-null name.
        /// </summary>
        private string _targetSoundName = string.Empty;

        /// <summary>
        /// Selection and focus are separate: the control stays selected when focus leaves, and only
        /// the colors switch to the NoFocus set.
        /// </summary>
        private bool _selected;
        private bool _focused;

        #endregion

        #region --------- Event

        // Selected プロパティが変わった場合に呼ばれます。
        private EventHandler selectedChangedEvent;

        // フォーカスがあるコントロール上でホットキーが押された場合に呼ばれます。
        private DialogKeyEventHandler dialogKeyProcessedEvent;

        #endregion

        #region --------- public delegate

        /// <summary>
        /// DialogKeyProcessed イベントを処理するメソッドを表します。
        /// </summary>
        public delegate bool DialogKeyEventHandler(object sender, KeyEventArgs e);

        #endregion

        #region --------- constructors / finalizer / Dispose method

        /// <summary>
        /// サウンドプレビュー用 GUI コントロールを初期化します。
        /// </summary>
        /// <param name="player"></param>
        public PreviewPlayerControl(PreviewPlayerCafe player)
        {
            // InitializeComponent must run first, because it creates the buttons and labels that
            // the following lines assign to.
            InitializeComponent();

            // The buttons and state icon start with their disabled images; UpdateButtons and the
            // state handler replace them when the player reports a change.
            _play.Image = ButtonImages.Images[(int)Images.ButtonID.Play_Disabled];
            _pause.Image = ButtonImages.Images[(int)Images.ButtonID.Pause_Disabled];
            _stop.Image = ButtonImages.Images[(int)Images.ButtonID.Stop_Disabled];
            _repeat.Image = ButtonImages.Images[(int)Images.ButtonID.Repeat_Disabled];

            _state.Image = StateImages.Images[(int)Images.StateID.Disabled];

            _previewPlayer = player;
            // The index text is taken once from the player and is not refreshed later.
            _index.Text = player.Index.ToString();

            // A mute change only refreshes the name, and UpdateName in turn refreshes the mute and
            // solo icons.
            player.SoundChanged += this.OnSoundChanged;
            player.PlayerStateChanged += this.OnPreviewPlayerStateChanged;
            player.RepeatChanged += this.OnPreviewPlayerRepeatChanged;
            player.MuteChanged += (sender, e) =>
            {
                UpdateName();
            };

            // Closing the project re-resolves the sound by name, and application activation feeds
            // _focused so that the colors follow whether the app window is active.
            ProjectService.Closed += new EventHandler(OnProjectClosed);
            FormsApplicationCafe.Instance.AppActivated += new EventHandler(OnAppActivated);
            FormsApplicationCafe.Instance.AppDeactivated += new EventHandler(OnAppDeactivated);

            // The mute and solo icons stay hidden until UpdateIcon decides from the player's
            // tracks.
            lbl_Mute.Image = ImageResource.BitmapIconPreviewMute;
            lbl_Mute.Visible = false;
            lbl_SoloPlay.Image = ImageResource.BitmapIconPreviewSoloPlay;
            lbl_SoloPlay.Visible = false;

        }

        #endregion

        #region --------- properties

        /// <summary>
        /// プレビュー中のサウンドのリストでのインデックスを取得します。
        /// </summary>
        public uint Index
        {
            get { return _previewPlayer.Index; }
        }

        /// <summary>
        /// プレビュー中のサウンドにひもづくプレイヤーを取得します。
        /// </summary>
        public PreviewPlayerCafe PreviewPlayer
        {
            get { return _previewPlayer; }
        }

        /// <summary>
        /// 再生するサウンドを取得、設定します。
        /// </summary>
        public Sound Item
        {
            // Returns the player's sound, not _targetSound; the two can differ between a player
            // change and the next UpdateItem call.
            get { return _previewPlayer.Item; }

            set
            {
                // Null clears the player and the local tracking. Any other sound is re-resolved by
                // its name through Attach, so the player can receive a different Sound object
                // registered under the same name.
                if (value == null)
                {
                    Reset();
                    return;
                }

                Attach(value.Name);
            }
        }

        /// <summary>
        /// このコントロールが選択状態であるかを取得、設定します。
        /// </summary>
        public bool Selected
        {
            get { return _selected; }

            set
            {
                // Setting the current value skips focusing and recoloring entirely.
                if (value == _selected)
                {
                    return;
                }

                // UpdateState stores the value and raises SelectedChanged before focus moves.
                UpdateState(value);

                // Selecting an unfocused control takes focus. Focus then runs OnEnter, whose
                // UpdateState(true) does nothing because the value is already stored. Deselecting
                // never moves focus.
                if (!_focused)
                {
                    if (value != false)
                    {
                        Focus();
                    }
                }

                UpdateColors();
            }
        }

        private SoundProjectService ProjectService
        {
            // The service is read from the application singleton on every access, so it always
            // follows the current project service.
            get { return FormsApplicationCafe.Instance.ProjectService; }
        }

        private Image IconImage
        {
            get
            {
                // Maps the player state to a state image; any state not listed here shows the
                // Disabled image.
                switch (_previewPlayer.State)
                {
                    case PreviewPlayerState.Stopped:
                        return StateImages.Images[(int)(Images.StateID.Stopped)];

                    case PreviewPlayerState.Preparing:
                        return StateImages.Images[(int)(Images.StateID.Preparing)];

                    case PreviewPlayerState.Playing:
                        return StateImages.Images[(int)(Images.StateID.Playing)];

                    case PreviewPlayerState.Paused:
                        return StateImages.Images[(int)(Images.StateID.Paused)];

                    default:
                        return StateImages.Images[(int)(Images.StateID.Disabled)];
                }
            }
        }

        private Images.IconID IconID
        {
            get
            {
                // Null and unlisted sound types give None, so OnPaint draws no icon. A WaveSound
                // uses slot 2, which holds the same wave bitmap as slot 1.
                if (Item == null)
                {
                    return Images.IconID.None;
                }
                else if (Item is StreamSound)
                {
                    return Images.IconID.Stream;
                }
                else if (Item is WaveSound)
                {
                    return Images.IconID.WaveSoundCo;
                }
                else if (Item is SequenceSound)
                {
                    return Images.IconID.Seq;
                }
                else
                {
                    return Images.IconID.None;
                }
            }
        }

        private Rectangle ImageRect
        {
            get
            {
                // アイコンを描画するべき座標を求める
                return new Rectangle(_name.Left - 3 - 16, (ClientRectangle.Height - 16) / 2, 16, 16);
            }
        }

        private ImageList IconImages
        {
            get { return Images.IconImages; }
        }

        private ImageList ButtonImages
        {
            get { return Images.ButtonImages; }
        }

        private ImageList StateImages
        {
            get { return Images.StateImages; }
        }

        #endregion

        #region --------- public method

        /// <summary>
        /// プレビュープレイヤーを再生します。
        /// </summary>
        public void Play()
        {
            // Going through PerformClick runs the same Click handler as a user click, including
            // its error messages.
            _play.PerformClick();
        }

        /// <summary>
        /// プレビュープレイヤーを停止します。
        /// </summary>
        public void Stop()
        {
            // Runs OnStopClick through the button, the same path as a user click.
            _stop.PerformClick();
        }

        #endregion


        #region --------- public event

        /// <summary>
        /// Selected プロパティが変わったときに発生します。
        /// </summary>
        public event EventHandler SelectedChanged
        {
            // The explicit accessors keep the delegate in a private field, which ProcessDialogKey
            // invokes directly to read its result.
            add { selectedChangedEvent += value; }
            remove { selectedChangedEvent -= value; }
        }

        /// <summary>
        /// フォームでキー入力が処理された後に発生します。
        /// </summary>
        public event DialogKeyEventHandler DialogKeyProcessed
        {
            // The DialogKeyEventHandler delegate returns a value, so ProcessDialogKey can learn
            // whether a subscriber handled the key.
            add { dialogKeyProcessedEvent += value; }
            remove { dialogKeyProcessedEvent -= value; }
        }

        #endregion

        #region --------- protected method

        /// <summary>
        /// 特別な処理が必要なキーボード入力を、コントロールが処理できるようにします。
        /// </summary>
        /// <returns>キーが処理された場合は true。それ以外の場合は false。</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (dialogKeyProcessedEvent != null)
            {
                // Subscribers see each dialog key first. With several subscribers, only the return
                // value of the last one decides whether the key counts as handled.
                bool handled = dialogKeyProcessedEvent(this, new KeyEventArgs(keyData));

                if (handled)
                {
                    return true;
                }
            }

            // ステートが Stopped の場合、左右キーによるフォーカスの移動を禁止する。
            if (_previewPlayer.State == PreviewPlayerState.Stopped)
            {
                // Left and Right return true here, so the base never sees them; other keys, and
                // every key in other states, go to the base handling.
                switch (keyData)
                {
                    case Keys.Left:
                    case Keys.Right:
                        return true;
                }
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// オーバーライドされると、フォーカスを現在のコントロールに設定できます。
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // WM_MOUSEACTIVATE (0x0021) is the Win32 message sent before a click activates a
            // window. Handling it focuses this control even when the click lands on a label or the
            // header panel, which cannot take focus themselves.
            const int WM_MOUSEACTIVATE = 0x0021;

            switch (m.Msg)
            {
                case WM_MOUSEACTIVATE:
                    Focus();
                    // 1 is MA_ACTIVATE: the window activates and the click is still delivered. The
                    // base WndProc is skipped for this message.
                    m.Result = (IntPtr)1;
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }



        /// <summary>
        /// Load イベントを発生させます。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Colors are computed and applied when the control loads. The main window's
            // ProjectReloaded event is subscribed here so that a reload re-resolves the sound by
            // name.
            base.OnLoad(e);
            InitializeColor();
            FormsApplicationCafe.Instance.UIService.MainWindow.ProjectReloaded += this.OnProjectReloaded;
        }

        /// <summary>
        /// Enter イベントを発生させます。
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            // Entering selects the control, which can raise SelectedChanged, and then shows the
            // focused colors.
            base.OnEnter(e);

            _focused = true;

            UpdateState(true);
            UpdateColors();
        }

        /// <summary>
        /// Leave イベントを発生させます。
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            // Leaving keeps the selection and only switches to the NoFocus colors.
            _focused = false;

            UpdateColors();
        }

        private void OnAppActivated(object sender, EventArgs e)
        {
            // On activation, focus is re-derived from ContainsFocus, so a control whose child
            // holds focus shows focused colors again.
            _focused = ContainsFocus;
            UpdateColors();
        }

        private void OnAppDeactivated(object sender, EventArgs e)
        {
            // Deactivation always drops to the unfocused colors, while the selection stays.
            _focused = false;
            UpdateColors();
        }

        #endregion

        #region --------- event handler

        private void OnSoundChanged(PreviewPlayerCafe sender, EventArgs e)
        {
            // The player already holds the new sound, so tracking is refreshed without looking the
            // name up again.
            UpdateItem(false);
        }

        private void OnSoundParameterChanged(object sender, BraraTia.SoundFoundation.Core.Parameters.ParameterEventArgs e)
        {
            // Only Name and FilePath matter. For a stream sound, this handler is also subscribed
            // to each track's parameters in UpdateItem, so a track's FilePath change stops
            // playback as well.
            if (e.Key != "Name" && e.Key != "FilePath")
            {
                return;
            }

            // FilePath の場合は停止する
            if (e.Key == "FilePath")
            {
                // Stop goes through _stop.PerformClick, the same path as the stop button.
                Stop();
            }


            UpdateName();
        }

        private void OnPreviewPlayerStateChanged(PreviewPlayerCafe sender, EventArgs e)
        {
            // Buttons are refreshed from the player's Can* flags, and then the state icon is taken
            // from IconImage.
            UpdateButtons();
            _state.Image = IconImage;
        }

        private void OnPreviewPlayerRepeatChanged(PreviewPlayerCafe sender, EventArgs e)
        {
            // Keeps the check box in step with the player. Setting Checked to a new value raises
            // CheckedChanged, which writes Repeat back to the player and refreshes the buttons.
            _repeat.Checked = sender.Repeat;
        }

        private void OnProjectReloaded(object sender, EventArgs e)
        {
            // A reload re-resolves the sound by _targetSoundName, preferring the player's current
            // object if the project still registers it under that name.
            UpdateItem();
        }

        private void OnProjectClosed(object sender, EventArgs e)
        {
            // After a close the name is usually no longer in the dictionary, so GetValidSound
            // returns null, the player is reset, and the tracking and name are cleared.
            UpdateItem();
        }

        private void OnDragEnter(object sender, DragEventArgs e)
        {
            // Files that the main window accepts are offered as Copy and take priority over
            // project data.
            if (FormsApplicationCafe.Instance.UIService.MainWindow.CanDropFiles(e))
            {
                e.Effect = DragDropEffects.Copy;

                return;
            }

            byte[] clipboardBuffer = null;

            // Without a byte buffer under clipboardDataName, the effect is left unchanged.
            if (!e.Data.GetDataPresent(clipboardDataName))
            {
                return;
            }

            if ((clipboardBuffer = e.Data.GetData(clipboardDataName) as byte[]) == null)
            {
                return;
            }

            // The buffer is parsed as XML; with XmlResolver set to null, the document resolves no
            // external references through a resolver.
            xml::XmlDocument xmlDocument = new xml::XmlDocument();
            xmlDocument.XmlResolver = null;

            xmlDocument.Load(new MemoryStream(clipboardBuffer));

            string soundName = GetTargetSoundName(xmlDocument);


            // Link is offered only when the data names a sound known to the project and the player
            // is stopped, so a drop onto a playing or paused slot is refused.
            if (soundName != null && this.PreviewPlayer.Stopped)
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            // Repeating the check on every DragOver keeps the effect current if the player state
            // changes during the drag.
            this.OnDragEnter(sender, e);
        }

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            // Dropped files are handed to the main window and never attached to this slot.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                FormsApplicationCafe.Instance.UIService.MainWindow.CanDropFiles(e))
            {
                var items = e.Data.GetData(DataFormats.FileDrop, false) as string[];
                FormsApplicationCafe.Instance.UIService.MainWindow.DropFiles(items);

                return;
            }

            byte[] clipboardBuffer = null;

            if (!e.Data.GetDataPresent(clipboardDataName))
            {
                return;
            }

            if ((clipboardBuffer = e.Data.GetData(clipboardDataName) as byte[]) == null)
            {
                return;
            }

            xml::XmlDocument xmlDocument = new xml::XmlDocument();
            xmlDocument.XmlResolver = null;

            xmlDocument.Load(new MemoryStream(clipboardBuffer));

            // The drop attaches by name, the same path as the Item setter.
            this.Attach(this.GetTargetSoundName(xmlDocument));
        }

        private void OnPlayClick(object sender, EventArgs e)
        {
            try
            {
                // For a stream sound, the mute parameter is added only for the duration of Play
                // and removed in finally, whether Play succeeds or throws. For other sound types,
                // the as-cast passes null.
                PreviewStreamSound.AddPlayMuteParameter(this._targetSound as StreamSound);

                _previewPlayer.Play();
            }
            catch (FileNotFoundException ex)
            {
                // A missing file reports that file's name, an ApplicationException shows its own
                // message, and any other exception shows a general failure message. The specific
                // catches must come before the general one.
                FormsApplicationCafe.Instance.UIService.ShowMessageBox(
                    string.Format(BraraTia.SoundMaker.Framework.Resources.MessageResource.Message_TargetFileNotFound, ex.FileName));
                
            }
            catch (ApplicationException ex)
            {
                FormsApplicationCafe.Instance.UIService.ShowMessageBox(ex.Message);
            }
            catch (Exception)
            {
                FormsApplicationCafe.Instance.UIService.ShowMessageBox(BraraTia.SoundMaker.Framework.Resources.MessageResource.Message_FailedToPlaySound);
            }
            finally
            {
                PreviewStreamSound.RemovePlayMuteParameter(this._targetSound as StreamSound);
            }
        }

        private void OnPauseClick(object sender, EventArgs e)
        {
            // Pause and stop go straight to the player; the state-changed event then refreshes the
            // buttons and icon.
            _previewPlayer.Pause();
        }

        private void OnStopClick(object sender, EventArgs e)
        {
            _previewPlayer.Stop();
        }

        private void OnRepeatCheckedChanged(object sender, EventArgs e)
        {
            CheckBox repeatCheckBox = sender as CheckBox;

            // This handler is attached only to _repeat, so the sender is always the check box.
            _previewPlayer.Repeat = repeatCheckBox.Checked;

            // UpdateButtons chooses the Repeat_Selected or Repeat image from the new Checked
            // value.
            UpdateButtons();
        }

        private void OnChildlenEnter(object sender, EventArgs e)
        {
            // Child buttons report their own Enter and Leave. Moving between children fires Leave
            // and then Enter, so the colors end in the focused state.
            _focused = true;

            UpdateColors();
        }

        private void OnChildlenLeave(object sender, EventArgs e)
        {
            _focused = false;

            UpdateColors();
        }

        #endregion

        #region graphics methods

        /// <summary>
        /// OnPaintBackground メソッドをオーバーライドして、背景色での描画を行わないようにします。
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// OnSystemColorsChanged メソッドをオーバーライドします。
        /// </summary>
        protected override void OnSystemColorsChanged(EventArgs e)
        {
            base.OnSystemColorsChanged(e);
            // Colors are derived from system colors, so a theme change recomputes and reapplies
            // them.
            InitializeColor();
        }

        /// <summary>
        /// Paint イベントのハンドラ。
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Clear fills the whole area with BackColor, which UpdateColors sets for the current
            // state; OnPaintBackground is empty, so this is the only background fill.
            g.Clear(BackColor);

            // A one-pixel separator in ControlDark along the bottom edge divides the rows.
            g.DrawLine(SystemPens.ControlDark,
                ClientRectangle.Left, ClientRectangle.Bottom - 1,
                ClientRectangle.Right, ClientRectangle.Bottom - 1);

            // None is -1 and cannot be drawn from the list.
            if (Images.IconID.None == IconID)
            {
                return;
            }

            // The IconID value is used directly as the image index, which relies on IconID
            // matching the icon list order.
            IconImages.Draw(g, ImageRect.Location, (int)IconID);
        }

        #endregion

        #region own methods

        /// <summary>
        /// 再生するサウンドを選択します。
        /// </summary>
        /// <param name="soundName">サウンド名。</param>
        /// <exception cref="">プロジェクトに登録されているサウンドを指定しなければなりません。</exception>
        public void Attach(string soundName)
        {
            // The stored name is kept even when the lookup fails, so a later UpdateItem(true) can
            // still find the sound after a reload. An unknown name resets the player.
            _targetSoundName = soundName == null ? string.Empty : soundName;
            SetItemInternal(GetValidSound(soundName, null));
        }

        /// <summary>
        /// プロジェクトの参照が変数が変わった場合にインスタンスを更新します。
        /// </summary>
        /// <exception cref="">プロジェクトに登録されているサウンドを指定しなければなりません。</exception>
        public void UpdateItem()
        {
            // Re-resolves the sound by name before refreshing the tracking.
            UpdateItem(true);
        }

        /// <summary>
        /// プロジェクトの参照が変数が変わった場合にインスタンスを更新します。
        /// </summary>
        /// <param name="checkItem">プロジェクトへの再参照が必要であるかを表す値。</param>
        /// <exception cref="">プロジェクトに登録されているサウンドを指定しなければなりません。</exception>
        public void UpdateItem(bool checkItem)
        {
            if (checkItem)
            {
                // Passing the current Item as preferred keeps the same object if it is still
                // registered under the name; otherwise the first Sound registered under that name
                // is used.
                SetItemInternal(GetValidSound(_targetSoundName, Item));
            }

            // Subscriptions follow the player's item. The -= with a new delegate removes the
            // earlier handler, because delegates compare equal by target and method.
            if (_targetSound != _previewPlayer.Item)
            {
                if (_targetSound != null)
                {
                    _targetSound.Parameters.ParameterValueChanged -= new BraraTia.SoundFoundation.Core.Parameters.ParameterEventHandler(this.OnSoundParameterChanged);

                    // サウンドタイプがストリームサウンドの場合、
                    // すべてのトラックで同様の処理を行う
                    if (_targetSound is StreamSound)
                    {
                        // For a stream sound, each child is cast to StreamSoundTrack and has its
                        // handler removed, mirroring the subscription below.
                        foreach (StreamSoundTrack track in _targetSound.Children)
                        {
                            track.Parameters.ParameterValueChanged -= new BraraTia.SoundFoundation.Core.Parameters.ParameterEventHandler(this.OnSoundParameterChanged);
                        }
                    }
                }

                // The new sound is taken from the player, not from the argument to
                // SetItemInternal, because the player is the source of truth.
                _targetSound = _previewPlayer.Item;

                if (_targetSound != null)
                {
                    _targetSound.Parameters.ParameterValueChanged += new BraraTia.SoundFoundation.Core.Parameters.ParameterEventHandler(this.OnSoundParameterChanged);

                    if (_targetSound is StreamSound)
                    {
                        foreach (StreamSoundTrack track in _targetSound.Children)
                        {
                            // Track subscriptions make Name and FilePath changes on any track
                            // reach OnSoundParameterChanged.
                            track.Parameters.ParameterValueChanged += new BraraTia.SoundFoundation.Core.Parameters.ParameterEventHandler(this.OnSoundParameterChanged);
                        }
                    }
                }

                // The name and icon are refreshed only when the sound object actually changed.
                UpdateName();
                Invalidate(ImageRect);
            }
            // StreamSound であれば、参照が同じでも実際に再生されている内容が変わっている可能性があるので
            // 表示を更新しなければならない
            else if (_targetSound is StreamSound)
            {
                // For the same stream sound, the refresh happens only when the displayed text
                // differs from the player's Text, which avoids a redundant label update.
                if (_name.Text != _previewPlayer.Text)
                {
                    UpdateName();
                    Invalidate(ImageRect);
                }
            }
        }

        /// <summary>
        /// ミュート、ソロ再生アイコンの表示を更新します。
        /// </summary>
        public void UpdateIcon()
        {
            // While MCSSound reports a connection, both icons are hidden regardless of the tracks;
            // otherwise they show whether the player has mute or solo tracks.
            if (Preview.MCS.MCSSound.Instance.IsConnected)
            {
                lbl_Mute.Visible = false;
                lbl_SoloPlay.Visible = false;
            }
            else
            {
                lbl_Mute.Visible = _previewPlayer.ContainsMuteTrack;
                lbl_SoloPlay.Visible = _previewPlayer.ContainsSoloPlayTrack;
            }
        }

        /// <summary>
        /// コントロールの表示を更新します。
        /// </summary>
        public void UpdateColors()
        {
            // Assumes the parent window is active.
            UpdateColors(true);
        }

        /// <summary>
        /// コントロールの表示を更新します。
        /// </summary>
        /// <param name="isActive">親のウインドウがアクティブであるかを表す値。</param>
        public void UpdateColors(bool isActive)
        {
            // Not selected uses the normal colors; selected, focused and active uses the Selected
            // set; selected in any other case uses the NoFocus set. Invalidate(true) repaints the
            // child controls as well.
            if (_selected)
            {
                if (_focused && isActive != false)
                {
                    _index.ForeColor = _headerForeColorSelected;
                    _itemHeader.BackColor = _headerBackColorSelected;
                    _name.ForeColor = _itemForeColorSelected;
                    BackColor = _itemBackColorSelected;
                }
                else
                {
                    _index.ForeColor = _headerForeColorSelectedNoFocus;
                    _itemHeader.BackColor = _headerBackColorSelectedNoFocus;
                    _name.ForeColor = _itemForeColorSelectedNoFocus;
                    BackColor = _itemBackColorSelectedNoFocus;
                }
            }
            else
            {
                _index.ForeColor = _headerForeColor;
                _itemHeader.BackColor = _headerBackColor;
                _name.ForeColor = _itemForeColor;
                BackColor = _itemBackColor;
            }

            Invalidate(true);
        }

        /// <summary>
        /// アクティブ状態を設定します。
        /// </summary>
        /// <param name="isActive"></param>
        public void SetActive(bool isActive)
        {
            // Sets focus state directly from the caller and recolors only on an actual change.
            if (_focused == isActive)
            {
                return;
            }

            _focused = isActive;

            UpdateColors();
        }

        private void InitializeColor()
        {
            _headerForeColor = SystemColors.WindowText;
            _headerBackColor = SystemColors.Control;
            _itemForeColor = SystemColors.WindowText;
            _itemBackColor = SystemColors.Window;

            _headerForeColorSelected = SystemColors.HighlightText;
            // Each Highlight channel is darkened to 7/8 with integer division; for example, (0,
            // 120, 215) becomes (0, 105, 188).
            _headerBackColorSelected =
                Color.FromArgb(
                    (SystemColors.Highlight.R * 7) / 8,
                    (SystemColors.Highlight.G * 7) / 8,
                    (SystemColors.Highlight.B * 7) / 8);
            _itemForeColorSelected = SystemColors.HighlightText;
            // Blends Highlight with white at weights 192 and 63 out of 255, truncating each term,
            // so a channel never exceeds 255. For example, (0, 120, 215) becomes (63, 153, 224).
            _itemBackColorSelected =
                Color.FromArgb(
                    SystemColors.Highlight.R * 192 / 255 + Color.White.R * 63 / 255,
                    SystemColors.Highlight.G * 192 / 255 + Color.White.G * 63 / 255,
                    SystemColors.Highlight.B * 192 / 255 + Color.White.B * 63 / 255);

            _headerForeColorSelectedNoFocus = SystemColors.HighlightText;
            _headerBackColorSelectedNoFocus = SystemColors.ControlDark;
            _itemForeColorSelectedNoFocus = SystemColors.HighlightText;
            // Blends ControlDark with white at weights 160 and 95 out of 255; for example, a
            // channel of 160 gives 100 + 95 = 195.
            _itemBackColorSelectedNoFocus =
                Color.FromArgb(
                    SystemColors.ControlDark.R * 160 / 255 + Color.White.R * 95 / 255,
                    SystemColors.ControlDark.G * 160 / 255 + Color.White.G * 95 / 255,
                    SystemColors.ControlDark.B * 160 / 255 + Color.White.B * 95 / 255);

            // Applies the new colors at once, so OnLoad and a system color change both redraw.
            UpdateColors();
        }

        private void SetItemInternal(Sound sound)
        {
            if (sound != null)
            {
                // Only the player is changed here; the local tracking catches up in UpdateItem,
                // either directly or through the player's SoundChanged event.
                _previewPlayer.Item = sound;
            }
            else
            {
                _previewPlayer.Reset();
            }
        }

        private void Reset()
        {
            // Clears the player, the tracked sound, the stored name and the name text, then
            // repaints the icon area so the type icon disappears.
            _previewPlayer.Reset();
            _targetSound = null;
            _targetSoundName = string.Empty;
            _name.Text = string.Empty;

            Invalidate(ImageRect);
        }

        private Sound GetValidSound(string soundName, Sound currentSound)
        {
            if (soundName == null)
            {
                // UpdateItem always passes a non-null name, because Attach and Reset keep
                // _targetSoundName non-null.
                throw new ArgumentNullException("soundName");
            }

            // An unregistered name, or a name mapped to an empty array, gives null, and the caller
            // then resets the player.
            if (!ProjectService.ComponentDictionary.Contains(soundName))
            {
                return null;
            }

            Component[] componentList = ProjectService.ComponentDictionary[soundName];

            if (componentList.Length == 0)
            {
                return null;
            }

            // The current object is preferred, so an unchanged sound is not swapped for another
            // component with the same name.
            foreach (Component component in componentList)
            {
                if (component == currentSound)
                {
                    return currentSound;
                }
            }

            // Otherwise the first Sound in the list wins; non-Sound components are skipped, and a
            // list with no Sound gives null.
            foreach (Component component in componentList)
            {
                if (component is Sound)
                {
                    return component as Sound;
                }
            }

            return null;
        }


        private void UpdateName()
        {
            // With no item, the name is cleared but _targetSoundName is kept for a later
            // re-resolve.
            if (_previewPlayer.Item == null)
            {
                _name.Text = string.Empty;
                return;
            }
            
            // A label is pushed to MCSSound only when the item's name differs from the stored one,
            // for example after a Name parameter change.
            if (_previewPlayer.Item.Name != this._targetSoundName)
            {
                Preview.MCS.MCSSound.Instance.SetSoundLabel(this._previewPlayer);
            }

            this._targetSoundName = _previewPlayer.Item.Name;
            // The shown text is the player's Text, which can differ from Item.Name; the mute and
            // solo icons are refreshed alongside it.
            this._name.Text = _previewPlayer.Text;
            UpdateIcon();
        }

        /// <summary>
        /// XML表現からターゲットサウンドのサウンド名を取得する
        /// </summary>
        /// <param name="xmlDocument"></param>
        private string GetTargetSoundName(xml::XmlDocument xmlDocument)
        {
            if (xmlDocument == null)
            {
                return null;
            }

            // Types are tried in a fixed order (stream, wave, sequence), so a StreamSound wins
            // even if a WaveSound comes first in the document. [1] selects the first element of
            // each type under Items.
            xml::XmlElement xmlStreamSoundElement = xmlDocument.DocumentElement.SelectSingleNode("Items/StreamSound[1]") as xml::XmlElement;

            if (xmlStreamSoundElement != null)
            {
                return GetTargetSoundName(xmlStreamSoundElement);
            }

            xml::XmlElement xmlWaveSoundElement = xmlDocument.DocumentElement.SelectSingleNode("Items/WaveSound[1]") as xml::XmlElement;

            if (xmlWaveSoundElement != null)
            {
                return GetTargetSoundName(xmlWaveSoundElement);
            }

            xml::XmlElement xmlSequenceSoundElement = xmlDocument.DocumentElement.SelectSingleNode("Items/SequenceSound[1]") as xml::XmlElement;

            if (xmlSequenceSoundElement != null)
            {
                return GetTargetSoundName(xmlSequenceSoundElement);
            }


            return null;
        }

        /// <summary>
        /// XML表現からターゲットサウンドのサウンド名を取得する
        /// </summary>
        /// <param name="xmlSound"></param>
        /// <returns></returns>
        private string GetTargetSoundName(xml::XmlElement xmlSound)
        {
            if (xmlSound == null)
            {
                return null;
            }

            // The sound name is carried as a Parameter element whose Name attribute is "Name" and
            // whose Value attribute holds the sound name.
            xml::XmlElement xmlParameters = xmlSound.SelectSingleNode("Parameters") as xml::XmlElement;

            if (xmlParameters == null)
            {
                return null;
            }

            // GetElementsByTagName searches all descendants of Parameters, not only its direct
            // children.
            foreach (xml::XmlElement paramElement in xmlParameters.GetElementsByTagName("Parameter"))
            {
                var paramName = paramElement.GetAttribute("Name");

                // GetAttribute returns an empty string for a missing attribute, so such elements
                // are skipped here.
                if (paramName == null || paramName != "Name")
                {
                    continue;
                }

                var paramValue = paramElement.GetAttribute("Value");

                if (paramValue == null || paramValue.Length == 0)
                {
                    continue;
                }

                // The first non-empty Name value decides: if the project does not know it, the
                // method returns null instead of trying later elements.
                if (!ProjectService.ComponentDictionary.Contains(paramValue))
                {
                    return null;
                }

                return paramValue;
            }

            return null;
        }

        private void UpdateState(bool newState)
        {
            // SelectedChanged is raised only on an actual change.
            if (_selected == newState)
            {
                return;
            }

            _selected = newState;

            if (selectedChangedEvent != null)
            {
                selectedChangedEvent(this, new EventArgs());
            }
        }

        private void UpdateButtons()
        {
            // Each button's Enabled state and image come from the player's Can* flags; the repeat
            // image also depends on whether the check box is checked.
            if (_previewPlayer.CanPlay)
            {
                _play.Enabled = true;
                _play.Image = ButtonImages.Images[(int)Images.ButtonID.Play];
            }
            else
            {
                _play.Enabled = false;
                _play.Image = ButtonImages.Images[(int)Images.ButtonID.Play_Disabled];
            }

            if (_previewPlayer.CanPause)
            {
                _pause.Enabled = true;
                _pause.Image = ButtonImages.Images[(int)Images.ButtonID.Pause];
            }
            else
            {
                _pause.Enabled = false;
                _pause.Image = ButtonImages.Images[(int)Images.ButtonID.Pause_Disabled];
            }

            if (_previewPlayer.CanStop)
            {
                _stop.Enabled = true;
                _stop.Image = ButtonImages.Images[(int)Images.ButtonID.Stop];
            }
            else
            {
                _stop.Enabled = false;
                _stop.Image = ButtonImages.Images[(int)Images.ButtonID.Stop_Disabled];
            }

            if (_previewPlayer.CanRepeat)
            {
                _repeat.Enabled = true;

                if (_repeat.Checked)
                {
                    _repeat.Image = ButtonImages.Images[(int)Images.ButtonID.Repeat_Selected];
                }
                else
                {
                    _repeat.Image = ButtonImages.Images[(int)Images.ButtonID.Repeat];
                }
            }
            else
            {
                _repeat.Enabled = false;
                _repeat.Image = ButtonImages.Images[(int)Images.ButtonID.Repeat_Disabled];
            }
        }
        #endregion

        #endregion
    }
}
