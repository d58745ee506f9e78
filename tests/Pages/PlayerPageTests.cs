using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Tests.Preview;
using BraraTia.SoundMaker.Windows.Forms;
using BraraTia.SoundRuntime;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Pages
{
    public class PlayerPageTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static PreviewPlayerManagerCafe Manager
        {
            get
            {
                PageTestApplication.Start();
                return PreviewManagerCafe.Instance.PreviewPlayerManager;
            }
        }

        [Fact]
        public void APlayerRowPlaysPausesAndStopsItsSoundFromItsButtons()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            PreviewPlayerCafe player = new PreviewPlayerCafe(Manager, 7);
            player.SwitchPlayer(PreviewPlayerType.PCPlayer);
            player.Item = new WaveSound { Name = "wave", FilePath = PreviewSoundTests.WriteWave(folder, "w.wav", 32000, 1, 320000), Volume = 127 };
            using (Form form = new Form())
            using (PreviewPlayerControl row = new PreviewPlayerControl(player))
            {
                form.Controls.Add(row);
                form.Show();

                Field<Button>(row, "_play").PerformClick();
                Assert.True(player.Playing);
                Field<Button>(row, "_pause").PerformClick();
                Assert.Equal(PreviewPlayerState.Paused, player.State);
                Field<Button>(row, "_pause").PerformClick();
                Assert.Equal(PreviewPlayerState.Playing, player.State);
                Field<Button>(row, "_stop").PerformClick();
                for (int i = 0; i < 100 && !player.Stopped; i++)
                {
                    SoundSystemCafe.SoundFrameProcess();
                    Global.AXSynthesize(new short[192], 32000);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.True(player.Stopped);
            }
            player.Dispose();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AParameterChangeOnTheParameterPanelReachesThePlayer()
        {
            using (Form form = new Form())
            using (PreviewPlayerParameterPanel panel = new PreviewPlayerParameterPanel())
            {
                form.Controls.Add(panel);
                form.Show();
                Manager.SelectedPreviewPlayerIndex = 1;

                Field<NumericEdit>(panel, "_volumeEdit").Value = 2.5m;
                Field<Button>(panel, "_startOffsetTimeUnitButton").PerformClick();
                Field<NumericEdit>(panel, "_startOffsetTimeEdit").Value = 1.5m;
                Field<CheckBox>(panel, "track03_C_CheckBox").Checked = true;
                Field<CheckBox>(panel, "track05_C_CheckBox").Checked = true;
                Field<NumericEdit>(panel, "track03_NumericEdit").Value = 0.5m;

                PreviewPlayerParameterCafe parameter = Manager.PreviewPlayers[1].Parameter;
                Assert.Equal(2.5f, parameter.Volume);
                Assert.Equal(1500, parameter.StartOffsetTime);
                Assert.Equal(0.5f, parameter.Tracks[5].Volume);
                Assert.Equal(1.0f, Manager.PreviewPlayers[0].Parameter.Volume);
            }
        }
    }
}
