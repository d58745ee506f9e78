using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Tests.Preview;
using BraraTia.SoundMaker.Tests.Start;
using BraraTia.SoundMaker.Windows.Forms;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Pages
{
    /// <summary>
    /// The player pages of the started program (see <see cref="StartTests.RunProgram"/>).
    /// </summary>
    public class PlayerPageTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void APlayerRowPlaysPausesAndStopsItsSoundFromItsButtons()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            StartTests.RunProgram(new string[0], SetRowStep, ("wave", PreviewSoundTests.WriteWave(folder, "w.wav", 32000, 1, 320000)));
            Directory.Delete(folder, true);
        }

        private static void SetRowStep()
        {
            string wave = (string)AppDomain.CurrentDomain.GetData("wave");
            PreviewPlayerCafe player = null;
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                PreviewPlayerControl row = Field<PreviewPlayerControlCollection>(window.ToolPages["PreviewPlayer"], "_previewPlayers")[0];
                if (player == null)
                {
                    player = row.PreviewPlayer;
                    player.Item = new WaveSound { Name = "wave", FilePath = wave, Volume = 127 };
                    Field<Button>(row, "_play").PerformClick();
                    Assert.True(player.Playing);
                    Field<Button>(row, "_pause").PerformClick();
                    Assert.Equal(PreviewPlayerState.Paused, player.State);
                    Field<Button>(row, "_stop").PerformClick();
                }
                return player.Stopped;
            }));
        }

        [Fact]
        public void AParameterChangeOnTheParameterPanelReachesThePlayer()
        {
            StartTests.RunProgram(new string[0], SetParameterStep);
        }

        private static void SetParameterStep()
        {
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                PreviewPlayerManagerCafe manager = PreviewManagerCafe.Instance.PreviewPlayerManager;
                Control panel = window.ToolPages["PreviewPlayerParameter"];
                manager.SelectedPreviewPlayerIndex = 1;

                Field<NumericEdit>(panel, "_volumeEdit").Value = 2.5m;
                Field<Button>(panel, "_startOffsetTimeUnitButton").PerformClick();
                Field<NumericEdit>(panel, "_startOffsetTimeEdit").Value = 1.5m;
                Field<CheckBox>(panel, "track03_C_CheckBox").Checked = true;
                Field<CheckBox>(panel, "track05_C_CheckBox").Checked = true;
                Field<NumericEdit>(panel, "track03_NumericEdit").Value = 0.5m;

                PreviewPlayerParameterCafe parameter = manager.PreviewPlayers[1].Parameter;
                Assert.Equal(2.5f, parameter.Volume);
                Assert.Equal(1500, parameter.StartOffsetTime);
                Assert.Equal(0.5f, parameter.Tracks[5].Volume);
                Assert.Equal(1.0f, manager.PreviewPlayers[0].Parameter.Volume);
                return true;
            }));
        }
    }
}
