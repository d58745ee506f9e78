/*
 * Connects the option dialog command to the Cafe-specific dialog: CreateOptionDialog supplies an
 * OptionDialogCafe, LoadOptions copies the shared settings in Options and the Cafe settings in
 * OptionsCafe into it, and ApplyOptions writes the dialog's values back the same way. Both
 * overrides run the base step first. They then handle the audio output device, the MIDI keyboard
 * and sequencer input devices, and the sound player DVD root and its six ports. Sequencer devices
 * travel to the dialog as a MidiDevice sequence built by GetSequencerMidiInputDevices and return
 * as an XmlMidiDevice array built by SetSequencerMidiInputDevices. Once the values are applied,
 * the MIDI input devices are started again so the new settings take effect at once.
 */
using System.Collections.Generic;
using BraraTia.SoundMaker.Configurations.Schemas;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Framework.Windows.Forms.CommandHandlers;
using BraraTia.SoundMaker.Windows.Forms.CommandHandlers;
using BraraTia.SoundMaker.Windows.Forms;
using BraraTia.ToolDevelopmentKit;

namespace BraraTia.SoundMaker.Windows.Forms.CommandHandlers
{
    //
    // サウンドメーカー Cafe 用の環境設定のダイアログを表示する為のコマンドハンドラ
    //
    public class ShowOptionHandlerCafe : ShowOptionHandler
    {
        /// <summary>
        /// 宣言済みコマンドの ID から新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="commandID"> Common.xml で宣言された、このコマンドの ID </param>
        public ShowOptionHandlerCafe( string commandID )
            : base( commandID )
        {
        }

        /// <summary>
        /// Cafe の環境設定を取得します。
        /// </summary>
        protected XmlOptionsCafe OptionsCafe
        {
            get
            {
                // Read from the application singleton on each access rather than cached, so it
                // reflects whatever configuration is currently loaded.
                return FormsApplicationCafe.Instance.AppConfiguration.OptionsCafe;
            }
        }

        /// <summary>
        /// オプションのダイアログを作成する
        /// </summary>
        /// <returns></returns>
        protected override OptionDialog CreateOptionDialog()
        {
            return new OptionDialogCafe();
        }

        /// <summary>
        /// オプションのダイアログに
        /// 環境設定の値を設定する
        /// </summary>
        /// <returns></returns>
        protected override void LoadOptions( OptionDialog dialog )
        {
            base.LoadOptions( dialog );

            // The cast yields null if the dialog is not an OptionDialogCafe; CreateOptionDialog
            // above is what supplies that type.
            OptionDialogCafe dialogCafe = dialog as OptionDialogCafe;

            // 出力デバイスの名前を設定
            dialogCafe.AudioOutputDeviceName =
                Options.Application.Sound.WaveOutDeviceName;

            // MIDI デバイスの名前を設定
            if ( Options.Application.Midi.MidiKeyboardInputDevice != null )
            {
                // When no keyboard device is stored, the dialog's property is not touched and
                // keeps whatever value the dialog already has.
                dialogCafe.MidiKeyboardInputDevice =
                    new OptionDialogCafe.MidiDevice()
                    {
                        DeviceID = Options.Application.Midi.MidiKeyboardInputDevice.DeviceID,
                        Name = Options.Application.Midi.MidiKeyboardInputDevice.Name,
                    };
            }
            // Assigns a deferred sequence: the stored devices are read only when the dialog
            // enumerates it, not at this point.
            dialogCafe.midiSequencerInputDevices = GetSequencerMidiInputDevices();

            // サウンドプレイヤのオプションを設定
            dialogCafe.SoundPlayerDvdRoot = OptionsCafe.Application.SoundPlayer.DvdRootPath;
            dialogCafe.SoundPlayerPort0 = OptionsCafe.Application.SoundPlayer.Port0;
            dialogCafe.SoundPlayerPort1 = OptionsCafe.Application.SoundPlayer.Port1;
            dialogCafe.SoundPlayerPort2 = OptionsCafe.Application.SoundPlayer.Port2;
            dialogCafe.SoundPlayerPort3 = OptionsCafe.Application.SoundPlayer.Port3;
            dialogCafe.SoundPlayerPort4 = OptionsCafe.Application.SoundPlayer.Port4;
            dialogCafe.SoundPlayerPort5 = OptionsCafe.Application.SoundPlayer.Port5;
        }

        /// <summary>
        /// オプションのダイアログに設定された値を
        /// 環境設定へ反映する
        /// </summary>
        /// <returns></returns>
        protected override void ApplyOptions( OptionDialog dialog )
        {
            base.ApplyOptions( dialog );

            OptionDialogCafe dialogCafe = dialog as OptionDialogCafe;

            // 出力デバイスの名前を設定
            Options.Application.Sound.WaveOutDeviceName =
                dialogCafe.AudioOutputDeviceName;

            // MIDI デバイスの名前を設定
            if ( dialogCafe.MidiKeyboardInputDevice == null )
            {
                // With no keyboard device chosen, the stored keyboard device is cleared. The
                // sequencer list is replaced only if the dialog holds one; otherwise the stored
                // sequencer devices stay as they were.
                Options.Application.Midi.MidiKeyboardInputDevice = null;

                if ( dialogCafe.midiSequencerInputDevices != null )
                {
                    SetSequencerMidiInputDevices( dialogCafe.midiSequencerInputDevices );
                }
            }
            else
            {
                Options.Application.Midi.MidiKeyboardInputDevice = 
                    new BraraTia.SoundMaker.Framework.Configurations.Schemas.XmlMidiDevice()
                    {
                        DeviceID = dialogCafe.MidiKeyboardInputDevice.DeviceID,
                        Name = dialogCafe.MidiKeyboardInputDevice.Name,
                    };
                // Unlike the branch above, this passes the dialog's list without checking it for
                // null here. SetSequencerMidiInputDevices checks it with Ensure.Argument.NotNull
                // and then replaces the stored list entirely.
                SetSequencerMidiInputDevices( dialogCafe.midiSequencerInputDevices );
            }

            // サウンドプレイヤのオプションを設定
            OptionsCafe.Application.SoundPlayer.DvdRootPath = dialogCafe.SoundPlayerDvdRoot;
            OptionsCafe.Application.SoundPlayer.Port0 = dialogCafe.SoundPlayerPort0;
            OptionsCafe.Application.SoundPlayer.Port1 = dialogCafe.SoundPlayerPort1;
            OptionsCafe.Application.SoundPlayer.Port2 = dialogCafe.SoundPlayerPort2;
            OptionsCafe.Application.SoundPlayer.Port3 = dialogCafe.SoundPlayerPort3;
            OptionsCafe.Application.SoundPlayer.Port4 = dialogCafe.SoundPlayerPort4;
            OptionsCafe.Application.SoundPlayer.Port5 = dialogCafe.SoundPlayerPort5;

            // 設定を即反映する
            FormsApplicationCafe.Instance.StartupMidiInputDevices();
        }

        private IEnumerable<OptionDialogCafe.MidiDevice> GetSequencerMidiInputDevices()
        {
            // A null setting yields an empty sequence, not null.
            if ( Options.Application.Midi.MidiSequencerInputDevices != null )
            {
                // DeviceID is the device's position in the stored list, not its stored DeviceID.
                // For stored devices named A and B, the dialog receives A with 0 and B with 1.
                int id = 0;
                foreach ( var device in Options.Application.Midi.MidiSequencerInputDevices )
                {
                    yield return new OptionDialogCafe.MidiDevice()
                    {
                        DeviceID = id,
                        Name = device.Name,
                    };
                    id++;
                }
            }
        }

        private void SetSequencerMidiInputDevices( IEnumerable<OptionDialogCafe.MidiDevice> devices )
        {
            Ensure.Argument.NotNull( devices );

            // Builds a fresh array that replaces the whole stored list, so an empty input stores
            // an empty array. If the input is still the sequence from
            // GetSequencerMidiInputDevices, enumerating it here reads the stored list as it is at
            // this moment.
            var list = new List<BraraTia.SoundMaker.Framework.Configurations.Schemas.XmlMidiDevice>();

            foreach ( var device in devices )
            {
                list.Add( new BraraTia.SoundMaker.Framework.Configurations.Schemas.XmlMidiDevice()
                {
                    DeviceID = device.DeviceID,
                    Name = device.Name
                } );
            }
            Options.Application.Midi.MidiSequencerInputDevices = list.ToArray();
        }
    }
}
