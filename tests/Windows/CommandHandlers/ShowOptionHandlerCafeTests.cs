using System;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Tests.Start;
using BraraTia.SoundMaker.Windows.Forms;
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
                Timer answer = new Timer() { Interval = 100 };
                answer.Tick += delegate
                {
                    OptionDialogCafe dialog = Application.OpenForms.OfType<OptionDialogCafe>().FirstOrDefault();
                    if (dialog != null)
                    {
                        answer.Stop();
                        dialog.SoundPlayerDvdRoot = @"C:\";
                        domain.SetData("refused", !((Button)dialog.AcceptButton).Enabled);
                        dialog.SoundPlayerDvdRoot = "/tmp";
                        dialog.SoundPlayerPort0 = 50001;
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
                domain.SetData("done", app.ExecuteCommand(ToolCommands.ShowOptions));
                domain.SetData("port0", app.AppConfiguration.OptionsCafe.Application.SoundPlayer.Port0);
                return true;
            }));
        }
    }
}
