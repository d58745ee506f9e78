/*
 * Drives the options dialog through ToolCommands.ShowOptions in the started program. In each step
 * a timer waits for the OptionDialogCafe to appear during the command's modal loop, changes its
 * values and answers OK. After the command returns, the step reads the saved options or the
 * application's private MIDI state. The first test also records whether OK is disabled for a root
 * folder.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Tests.Start;
using BraraTia.SoundMaker.Windows.Forms;
using BraraTia.SoundRuntime;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Windows.CommandHandlers
{
    public class ShowOptionHandlerCafeTests
    {
        [Fact]
        public void TheOptionsDialogStoresAChangedPortAndRefusesARootFolder()
        {
            AppDomain domain = StartTests.RunProgram(new string[0], SetStep);

            Assert.Equal(true, domain.GetData("refused"));
            Assert.Equal(true, domain.GetData("done"));
            Assert.Equal(50001, domain.GetData("port0"));
        }

        private static void SetStep()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            domain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                // Started before the command because the dialog is modal: ExecuteCommand does not
                // return until it closes, and the timer ticks inside that modal loop.
                Timer answer = new Timer() { Interval = 100 };
                answer.Tick += delegate
                {
                    OptionDialogCafe dialog = Application.OpenForms.OfType<OptionDialogCafe>().FirstOrDefault();
                    if (dialog != null)
                    {
                        // Stopped at once, so the dialog is handled only on the first tick after
                        // it appears.
                        answer.Stop();
                        dialog.SoundPlayerDvdRoot = @"C:\";
                        // With the DVD root set to a drive root, the accept button is expected to
                        // be disabled; the value is then changed to /tmp so OK can succeed.
                        domain.SetData("refused", !((Button)dialog.AcceptButton).Enabled);
                        dialog.SoundPlayerDvdRoot = "/tmp";
                        dialog.SoundPlayerPort0 = 50001;
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
                domain.SetData("done", app.ExecuteCommand(ToolCommands.ShowOptions));
                // Read after the command returns, to check that the port entered in the dialog,
                // 50001, was stored in the options.
                domain.SetData("port0", app.AppConfiguration.OptionsCafe.Application.SoundPlayer.Port0);
                return true;
            }));
        }

        [Fact]
        public void AMidiKeyboardDeviceChosenInTheOptionsIsOpenedByTheMidiManager()
        {
            StartTests.RunProgram(new string[0], SetMidiStep);
        }

        private static void SetMidiStep()
        {
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                Timer answer = new Timer() { Interval = 100 };
                answer.Tick += delegate
                {
                    OptionDialogCafe dialog = Application.OpenForms.OfType<OptionDialogCafe>().FirstOrDefault();
                    if (dialog != null)
                    {
                        answer.Stop();
                        dialog.MidiKeyboardInputDevice = new OptionDialogCafe.MidiDevice() { Name = "Stand-in MIDI In 2" };
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
                Assert.True(app.ExecuteCommand(ToolCommands.ShowOptions));
                // The chosen device is expected to be stored with DeviceID 1. The MIDI keyboard's
                // sequence player handle must be non-zero and equal to the one the MIDI manager
                // gives for that device.
                Assert.Equal(1, app.AppConfiguration.Options.Application.Midi.MidiKeyboardInputDevice.DeviceID);
                IntPtr keyboard = StartTests.Field<IntPtr>(app, "sequencePlayerForMidiKeyboard");
                Assert.NotEqual(IntPtr.Zero, keyboard);
                Assert.Equal(StartTests.Field<MidiManagerCafe>(app, "_midiManager").GetSequenceSoundPlayerHandle(1), keyboard);
                return true;
            }));
        }
    }
}
