/*
 * Builds the dialog's device lists once at construction and exposes each option as a property that
 * callers set before showing the dialog and read back afterwards. The MIDI keyboard combo box and
 * the sequencer checkbox list hold the same MidiDevice objects. The list owner-draws the
 * keyboard-selected device as disabled and blocks changes to its check mark. Changing the combo
 * selection repaints the list. Every edit of the DVD root text box re-runs validation, which sets
 * the error mark and enables or disables the OK button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BraraTia.SoundFoundation.Core;
using BraraTia.SoundFoundation.Core.Midi;
using BraraTia.SoundFoundation.Core.Wave;
using BraraTia.SoundMaker.Resources;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.ToolDevelopmentKit;


namespace BraraTia.SoundMaker.Windows.Forms
{
    public partial class OptionDialogCafe
        : OptionDialog
    {
        /// <summary>
        /// Shared entry type for the keyboard combo box and the sequencer list view; ToString
        /// returns Name, so both controls display the device name. A DeviceID of -1 and an empty
        /// Name mark an instance that has not been filled in.
        /// </summary>
        public class MidiDevice
        {
            public MidiDevice()
            {
                DeviceID = -1;
                Name = string.Empty;
            }

            public int DeviceID
            { get; set; }

            public string Name
            { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }


        /// <summary>
        /// Always added as item 0 of the audio combo box, so every fallback to index 0 in
        /// AudioOutputDeviceName selects this entry.
        /// </summary>
        private const string AudioOutputDeviceName_WaveMapper = @"WAVE_MAPPER";        

        /// <summary>
        /// Replaced by InitializeMidiInputDeviceList; its Length decides whether the MIDI controls
        /// are filled or disabled.
        /// </summary>
        private MidiDevice[] midiInputDevices = new MidiDevice[0];


        public OptionDialogCafe()
        {
            // Must run before the two list initializers, because they fill controls that
            // InitializeComponent creates.
            InitializeComponent();

            // オーディオ出力先デバイスリストを作る.
            InitializeAudioOutputDeviceList();

            // ミディ入力デバイスリストを初期化.
            InitializeMidiInputDeviceList();

            // Read once and captured by the draw handler, so the theme check is not repeated for
            // every item paint.
            bool supportVisualStyle = SupportVisualStyle;

            // テキストの色を変えるため.
            midiSequencerInputDeviceListView.OwnerDraw = true;
            // Owner-draw handler that draws the keyboard-selected device with a disabled checkbox
            // and gray text, and all other devices normally.
            midiSequencerInputDeviceListView.DrawItem += ( sender, e ) =>
            {
                ListView lv = sender as ListView;
                Graphics gs = e.Graphics;
                Rectangle itemRect = lv.GetItemRect( e.ItemIndex, ItemBoundsPortion.Entire );
                Rectangle labelRect = lv.GetItemRect( e.ItemIndex, ItemBoundsPortion.Label );
                // The checkbox area spans from the item's left edge to the start of the label;
                // e.g. item X=0, label X=20, height 17 gives a 20×17 box, which Inflate(-1,-1)
                // then shrinks to 18×15 at (1, Y+1).
                Rectangle chkRect   = new Rectangle( itemRect.X, itemRect.Y, labelRect.X - itemRect.X, itemRect.Height );
                // Null while the leading "none" string is selected, because that entry is not a
                // MidiDevice; no Tag then matches, so every item draws as normal.
                MidiDevice keyboardDevice = midiKeyboardInputDeviceComboBox.SelectedItem as MidiDevice;
                
                chkRect.Inflate( -1, -1 ); // 縮小. 位置がずれてしまい、見栄えが悪くなるための背策.

                // ウィンドウXP風.
                if( supportVisualStyle == false )
                {
                    // Classic drawing path; the Inactive or Normal state chosen below is later
                    // combined with Checked.
                    ButtonState buttonState = ButtonState.Normal;
                    Brush brush = null;

                    // 鍵盤入力に選択されているデバイスは、 無効表示にする.
                    if( e.Item.Tag == keyboardDevice )
                    {
                        buttonState = ButtonState.Inactive;
                        brush = new SolidBrush( SystemColors.GrayText );
                    }
                    else
                    {
                        buttonState = ButtonState.Normal;
                        brush = new SolidBrush( e.Item.ForeColor );
                    }

                    // Adds the Checked flag with a bitwise OR, so a checked keyboard device draws
                    // as Inactive and Checked together.
                    if( e.Item.Checked == true )
                    {
                        buttonState |= ButtonState.Checked;
                    }

                    ControlPaint.DrawCheckBox( gs, chkRect, buttonState );
                    gs.DrawString( e.Item.Text, lv.Font, brush, labelRect );
                    // A new brush is created for every item paint, so it is disposed here each
                    // time.
                    brush.Dispose();
                }
                // ビジュアルスタイルが利用できるとき.
                else
                {
                    VisualStyleRenderer renderer = null;
                    VisualStyleElement element = null;
                    bool textDisabled = false;

                    // 鍵盤入力に選択されているデバイスは、 無効表示にする.
                    if( e.Item.Tag == keyboardDevice )
                    {
                        // Picks the disabled variant that matches the current check state, so a
                        // checked keyboard device still shows its check mark.
                        element = e.Item.Checked ? VisualStyleElement.Button.CheckBox.CheckedDisabled :
                                                   VisualStyleElement.Button.CheckBox.UncheckedDisabled;
                        textDisabled = true;
                    }
                    else
                    {
                        element = e.Item.Checked ? VisualStyleElement.Button.CheckBox.CheckedNormal :
                                                   VisualStyleElement.Button.CheckBox.UncheckedNormal;
                    }

                    // DrawBackground paints the checkbox glyph only; the label text is drawn
                    // separately, grayed when textDisabled is true.
                    renderer = new VisualStyleRenderer( element );
                    renderer.DrawBackground( gs, chkRect );
                    renderer.DrawText( gs, labelRect, e.Item.Text, textDisabled, TextFormatFlags.Default );
                }
            };

            // チェックを半強制的に外せないようにする.
            // 外せると、テキストの色を変えにくくなるため.
            midiSequencerInputDeviceListView.ItemCheck += ( sender, e ) =>
            {
                // Runs before a check state changes and can cancel the change.
                ListView lv = sender as ListView;
                ListViewItem lvItem = lv.Items[e.Index];

                // 鍵盤入力デバイスに選択されていれば、 
                // チェック状態を変更させない.
                if( lvItem.Tag == MidiKeyboardInputDevice ) 
                {
                    // Copying CurrentValue into NewValue cancels the toggle, so the keyboard
                    // device's check mark stays as it was. The comparison is by reference against
                    // the combo box's selected object.
                    e.NewValue = e.CurrentValue;
                }
            };
        }

        /// <summary>
        /// The getter returns the displayed text. In the setter, IndexOf gives -1 for a name that
        /// is not in the list; Math.Max turns that into 0, the wave mapper entry. Any exception
        /// also falls back to 0.
        /// </summary>
        public string AudioOutputDeviceName 
        {
            get { return audioOutputDeviceComboBox.Text; }
            set
            {
                try
                {
                    // デバイス名が見つからなかったら、 
                    // "Wave Mapper" を選択する.
                    audioOutputDeviceComboBox.SelectedIndex = Math.Max( 0, audioOutputDeviceComboBox.Items.IndexOf( value ) );
                }
                catch
                {
                    audioOutputDeviceComboBox.SelectedIndex = 0;
                }
            }
        }


        /// <summary>
        /// The setter matches by Name rather than by reference, so callers can pass their own
        /// MidiDevice instances. It ignores null and leaves the selection unchanged when no name
        /// matches.
        /// </summary>
        public MidiDevice MidiKeyboardInputDevice
        {
            get { return ( midiKeyboardInputDeviceComboBox.SelectedItem as MidiDevice ); }
            set
            {
                if( value == null ) { return; }

                // Counts every combo item, including the leading "none" string, so the first
                // device is at index 1.
                int index = 0;

                foreach( var item in midiKeyboardInputDeviceComboBox.Items )
                {
                    MidiDevice device = item as MidiDevice;

                    if( device != null &&
                        device.Name == value.Name )
                    {
                        midiKeyboardInputDeviceComboBox.SelectedIndex = index;
                        break;
                    }

                    index++;
                }
            }
        }


        /// <summary>
        /// The getter returns the Tags of checked items as an array. The setter only checks items
        /// whose names appear in value and never unchecks any, so items checked earlier stay
        /// checked.
        /// </summary>
        public IEnumerable<MidiDevice> midiSequencerInputDevices
        {
            get 
            {
                List<MidiDevice> list = new List<MidiDevice>();

                foreach( ListViewItem item in midiSequencerInputDeviceListView.Items)
                {
                    if( item.Checked == true )
                    {
                        list.Add( item.Tag as MidiDevice );
                    }
                }

                return ( list.ToArray() );
            }
            set
            {
                Ensure.Argument.NotNull( value );

                // Duplicate names in value collapse into a single entry.
                HashSet<string> nameHash = new HashSet<string>();

                foreach( var item in value )
                {
                    if( nameHash.Contains( item.Name ) == false )
                    {
                        nameHash.Add( item.Name );
                    }
                }

                for( int i = 0; i < midiSequencerInputDeviceListView.Items.Count; i ++ )
                {
                    ListViewItem lvItem = midiSequencerInputDeviceListView.Items[i];
                    MidiDevice device = lvItem.Tag as MidiDevice;

                    // Assumes every list item's Tag is a MidiDevice, as
                    // InitializeMidiInputDeviceList sets.
                    if( nameHash.Contains( device.Name ) == true )
                    {
                        lvItem.Checked = true;
                    }
                }
            }
        }


        /// <summary>
        /// The NumericUpDown Value setter throws when value lies outside the control's
        /// Minimum..Maximum range; the designer sets Maximum to 65535. The getter casts the decimal
        /// value to int.
        /// </summary>
        public int SoundPlayerPort0
        {
            get { return ( int ) numericUpDown_Port0.Value; }
            set { numericUpDown_Port0.Value = value; }
        }

        public int SoundPlayerPort1
        {
            get { return ( int ) numericUpDown_Port1.Value; }
            set { numericUpDown_Port1.Value = value; }
        }

        public int SoundPlayerPort2
        {
            get { return ( int ) numericUpDown_Port2.Value; }
            set { numericUpDown_Port2.Value = value; }
        }

        public int SoundPlayerPort3
        {
            get { return ( int ) numericUpDown_Port3.Value; }
            set { numericUpDown_Port3.Value = value; }
        }

        public int SoundPlayerPort4
        {
            get { return ( int ) numericUpDown_Port4.Value; }
            set { numericUpDown_Port4.Value = value; }
        }

        public int SoundPlayerPort5
        {
            get { return ( int ) numericUpDown_Port5.Value; }
            set { numericUpDown_Port5.Value = value; }
        }

        /// <summary>
        /// Setting the text raises TextChanged, which runs ValidateSoundPlayerDvdRoot.
        /// </summary>
        public string SoundPlayerDvdRoot
        {
            get { return soundPlayerDvdRootTextBox.Text; }
            set { soundPlayerDvdRootTextBox.Text = value; }
        }


        // オーディオ出力先デバイスリストを初期化する.
        private void InitializeAudioOutputDeviceList()
        {
            // Added first so it stays at index 0, ahead of the enumerated output devices.
            audioOutputDeviceComboBox.Items.Add( AudioOutputDeviceName_WaveMapper );
            
            foreach( var device in WaveDeviceManager.WaveOutDevices )
            {
                audioOutputDeviceComboBox.Items.Add( device.Name );
            }

            audioOutputDeviceComboBox.SelectedIndex = 0;
        }


        // ミディ入力デバイスリストを初期化する.
        private void InitializeMidiInputDeviceList()
        {
            // deviceID counts from 0 in the order InputDevices enumerates. The combo list starts
            // with the "none" text, so a device's combo index is its deviceID + 1.
            List<MidiDevice> midiInputList = new List<MidiDevice>(); // ミディ入力デバイスリスト化.
            List<object> comboboxList = new List<object>();

            comboboxList.Add( MessageResource.MenuText_MIDI_None );

            // 通鍵盤初期化用のリストを作る.
            int deviceID = 0;
            foreach( var midiInDevice in MidiDeviceManager.InputDevices )
            {
                MidiDevice midiDevice = new MidiDevice();
                midiDevice.DeviceID = deviceID;
                midiDevice.Name = midiInDevice.Name;

                midiInputList.Add( midiDevice );
                comboboxList.Add( midiDevice );

                deviceID ++;
            }

            midiInputDevices = midiInputList.ToArray();

            // 0個以下ならば、 ウィジットを利用不可に.
            if( midiInputDevices.Length > 0 )
            {
                // When there are no devices, the combo box stays empty and disabled, and
                // MidiKeyboardInputDevice returns null.
                midiKeyboardInputDeviceComboBox.Items.AddRange( comboboxList.ToArray() );
                midiKeyboardInputDeviceComboBox.SelectedIndex = 0;

                foreach( var device in midiInputDevices )
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = device.ToString();
                    // The same object also sits in the combo box, which lets the draw and
                    // ItemCheck handlers compare by reference.
                    item.Tag = device; // タグに使って、 そこから判断するようにするため.

                    midiSequencerInputDeviceListView.Items.Add( item );
                }
            }
            else
            {
                midiKeyboardInputDeviceComboBox.Enabled = false;
                midiSequencerInputDeviceListView.Enabled = false;
            }
        }


        // SoundPlayer の DVD ルートディレクトリを検査する.
        private void ValidateSoundPlayerDvdRoot()
        {
            // 不正なパスではない?
            ValidationResult result = FilePathValidator.ValidateFilePath( SoundPlayerDvdRoot );

            // An invalid path marks the text box and disables OK; only a path that passes both
            // checks re-enables it.
            if( result.IsValid == false )
            {
                errorProvider.SetError( soundPlayerDvdRootTextBox, result.ToString() );
                okButton.Enabled = false;
                return;
            }
            else
            {
                // Rejects a bare drive root: "C:\" matches, while "C:\sound" and "C:" do not.
                if( Regex.Match( SoundPlayerDvdRoot, @"^[a-zA-Z]:\\$" ).Success == true ) 
                {
                    errorProvider.SetError( soundPlayerDvdRootTextBox, MessageResource.Message_MustNotBeRootDirectory );
                    okButton.Enabled = false;
                    return;
                }
                else
                {
                    // An empty message clears the error mark.
                    errorProvider.SetError( soundPlayerDvdRootTextBox, string.Empty );
                    okButton.Enabled = true;
                }
            }
        }


        /// <summary>
        /// All four checkbox elements must be defined, because the draw handler may ask for any of
        /// them; if one is missing, the classic ControlPaint path is used.
        /// </summary>
        private bool SupportVisualStyle
        {
            get
            {
                // ビジュアルスタイルが壊れないか不安なので、 必要な定義状態なのか?   
                // 可能ならば、 ビジュアルスタイルを使う.           
                if( Application.RenderWithVisualStyles == true &&                      // ビジュアルスタイルをサポートしているか                  
                    VisualStyleRenderer.IsElementDefined( VisualStyleElement.Button.CheckBox.UncheckedDisabled ) &&
                    VisualStyleRenderer.IsElementDefined( VisualStyleElement.Button.CheckBox.CheckedDisabled ) &&
                    VisualStyleRenderer.IsElementDefined( VisualStyleElement.Button.CheckBox.UncheckedNormal ) &&
                    VisualStyleRenderer.IsElementDefined( VisualStyleElement.Button.CheckBox.CheckedNormal ) )
                {
                    return ( true );
                }

                return ( false );
            }
        }


        private void OnSoundPlayerDvdRootChanged( object sender, EventArgs e )
        {
            ValidateSoundPlayerDvdRoot();
        }


        private void OnSoundPlayerDvdRootReferClicked( object sender, EventArgs e )
        {
            using( FolderBrowserDialog dialog = new FolderBrowserDialog() )
            {
                // Opens the browser at the current path. On OK, assigning the result raises
                // TextChanged and so validates it; on cancel the path is left unchanged.
                dialog.SelectedPath = SoundPlayerDvdRoot;

                if( dialog.ShowDialog( this ) == DialogResult.OK )
                {
                    SoundPlayerDvdRoot = dialog.SelectedPath;
                }
            }
        }


        private void OnMidiKeyboardInput_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Repaints the list so the previous keyboard device draws normally again and the new
            // one draws as disabled.
            midiSequencerInputDeviceListView.Invalidate();
        }


        /// <summary>
        /// Overwrites all six port spinners with fixed values; each value is within the designer's
        /// 65535 maximum.
        /// </summary>
        private void OnClick_button_DefaultPort( object sender, EventArgs e )
        {
            numericUpDown_Port0.Value = 54086;
            numericUpDown_Port1.Value = 54087;
            numericUpDown_Port2.Value = 54088;
            numericUpDown_Port3.Value = 54084;
            numericUpDown_Port4.Value = 54085;
            numericUpDown_Port5.Value = 54099;
        }
    }
}
