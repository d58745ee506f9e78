/*
 * Runs the started program with a step delegate that is called repeatedly until it returns true,
 * and checks the preview player pages. It covers a player row's play, pause and stop buttons, the
 * Pause All and Stop All commands over several players, and parameter-panel edits reaching a local
 * viewer Player over its ports. Each test passes data into the program's app domain through
 * RunProgram, and the step reads it back with GetData. Each step keeps its progress in captured
 * locals between calls.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Commands;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Preview.MCS;
using BraraTia.SoundMaker.Preview.MCS.Viewer;
using BraraTia.SoundMaker.Tests.Preview;
using BraraTia.SoundMaker.Tests.Start;
using BraraTia.SoundMaker.Windows.Forms;
using SoundPlayerStandIn;
using Xunit;
using static BraraTia.SoundMaker.Tests.Start.StartTests;

namespace BraraTia.SoundMaker.Tests.Pages
{
    /// <summary>
    /// The player pages of the started program (see <see cref="StartTests.RunProgram"/>).
    /// </summary>
    public class PlayerPageTests
    {
        [Fact]
        public void APlayerRowPlaysPausesAndStopsItsSoundFromItsButtons()
        {
            // A fresh folder per run for the generated wave file, removed once the program has
            // finished.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            StartTests.RunProgram(new string[0], SetRowStep, ("wave", PreviewSoundTests.WriteWave(folder, "w.wav", 32000, 1, 320000)));
            Directory.Delete(folder, true);
        }

        private static void SetRowStep()
        {
            // The wave path was stored under the key "wave" by the tuple passed to RunProgram.
            string wave = (string)AppDomain.CurrentDomain.GetData("wave");
            // Null until the first call; it is set then, so the buttons are pressed only once and
            // later calls just wait.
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
                // Stopping may complete later, so the step keeps being called until the player
                // reports Stopped.
                return player.Stopped;
            }));
        }

        [Fact]
        public void PauseAllAndStopAllActOnEveryPlayingPlayer()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            StartTests.RunProgram(new string[0], SetAllStep, ("wave", PreviewSoundTests.WriteWave(folder, "w.wav", 32000, 1, 320000)));
            Directory.Delete(folder, true);
        }

        private static void SetAllStep()
        {
            string wave = (string)AppDomain.CurrentDomain.GetData("wave");
            // Null on the first call, when the two players are chosen and started.
            PreviewPlayerCafe[] players = null;
            // Becomes true once Pause All has run, so later calls only wait for every player to
            // stop.
            bool stopping = false;
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                if (players == null)
                {
                    // With nothing playing both commands must be disabled.
                    Assert.False(app.QueryCommandStatus(PreviewCommands.PauseAll).IsEnabled());
                    Assert.False(app.QueryCommandStatus(PreviewCommands.StopAll).IsEnabled());
                    // Players 0 and 2 leave a gap, so the commands must act on every playing
                    // player rather than on a leading run of them.
                    players = new[] { PreviewManagerCafe.Instance.PreviewPlayerManager.PreviewPlayers[0], PreviewManagerCafe.Instance.PreviewPlayerManager.PreviewPlayers[2] };
                    foreach (PreviewPlayerCafe player in players)
                    {
                        player.Play(new WaveSound { Name = "wave", FilePath = wave, Volume = 127 });
                    }
                }
                if (!stopping)
                {
                    // Waits until both players have actually reached Playing before pausing.
                    if (Array.Exists(players, player => player.State != PreviewPlayerState.Playing))
                    {
                        return false;
                    }
                    // A command runs only while it is enabled.
                    Assert.True(app.ExecuteCommand(PreviewCommands.PauseAll));
                    Assert.All(players, player => Assert.Equal(PreviewPlayerState.Paused, player.State));
                    // Set before Stop All so a later call cannot run the pause branch again.
                    stopping = true;
                    Assert.True(app.ExecuteCommand(PreviewCommands.StopAll));
                }
                if (Array.Exists(players, player => !player.Stopped))
                {
                    return false;
                }
                // Once all have stopped both commands must be disabled again.
                Assert.False(app.QueryCommandStatus(PreviewCommands.PauseAll).IsEnabled());
                Assert.False(app.QueryCommandStatus(PreviewCommands.StopAll).IsEnabled());
                return true;
            }));
        }

        [Fact]
        public void AParameterChangeOnTheParameterPanelReachesTheViewerPlayer()
        {
            // A viewer Player with six ports; its parameters and labels are inspected after the
            // program ends and the viewer is stopped.
            Player viewer = new Player(new int[6], true);
            StartTests.RunProgram(new string[0], SetParameterStep, ("ports", viewer.Ports));
            viewer.Stop();
            // Each assertion reads one field of player 1's parameter block: volume 2 at byte 4,
            // start offset 1500 at byte 16 from the 1.5 entered after switching the unit, low-pass
            // -0.4 at byte 40, aux A send 0.5 at byte 104, and track 5's volume 0.5 at 148 plus
            // five 12-byte track entries.
            Assert.Equal(2f, BitConverter.ToSingle(viewer.PlayerParameters[1], 4));
            Assert.Equal(1500, BitConverter.ToInt32(viewer.PlayerParameters[1], 16));
            Assert.Equal(-0.4f, BitConverter.ToSingle(viewer.PlayerParameters[1], 40));
            Assert.Equal(0.5f, BitConverter.ToSingle(viewer.PlayerParameters[1], 104));
            Assert.Equal(0.5f, BitConverter.ToSingle(viewer.PlayerParameters[1], 148 + 5 * 12));
            // Label 0 carries the name of the item on player 0, set before connecting.
            Assert.Equal("SE_JUMP", viewer.Labels[0]);
        }

        private static void SetParameterStep()
        {
            int[] ports = (int[])AppDomain.CurrentDomain.GetData("ports");
            // -1 before connecting, -2 after the connect command until the viewer is synchronized,
            // then a count of calls after the edits.
            int ticksAfterEdit = -1;
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                PreviewPlayerManagerCafe manager = PreviewManagerCafe.Instance.PreviewPlayerManager;
                // Connects only once, and only while no connection is up.
                if (ticksAfterEdit < 0 && !MCSSound.Instance.IsConnected)
                {
                    StartTests.SetOptionPorts(app, ports);
                    manager.PreviewPlayers[0].Item = new WaveSound { Name = "SE_JUMP" };
                    Field<ToolStripComboBox>(window, "cmb_ConnectTarget").SelectedIndex = 1;
                    Assert.True(app.ExecuteCommand(PreviewCafeCommands.ConnectToPCViewer));
                    ticksAfterEdit = -2;
                }
                // The edits happen once, on the first call after synchronization.
                if (ticksAfterEdit == -2 && manager.IsSynchronizedViewer)
                {
                    // After synchronization player 1 is a viewer player, so its parameters travel
                    // to the viewer.
                    Assert.Equal(PreviewPlayerType.ViewerPlayer, manager.PreviewPlayers[1].Type);
                    Assert.True(app.ExecuteCommand(ViewCommands.ShowPreviewPlayerParameterWindow));
                    Control panel = window.ToolPages["PreviewPlayerParameter"];
                    // The panel edits the selected player, so index 1 is chosen first.
                    manager.SelectedPreviewPlayerIndex = 1;
                    // A number typed as one key after an entry taken at once is taken when its box is left.
                    NumericEdit volume = Field<NumericEdit>(panel, "_volumeEdit");
                    NumericUpDown volumeBox = Field<NumericUpDown>(volume, "upDown");
                    volumeBox.Focus();
                    volumeBox.Text = "0.7";
                    volumeBox.Text = "2";
                    Field<Button>(panel, "_startOffsetTimeUnitButton").Focus();
                    // Leaving the box commits 2, shown with two decimals.
                    Assert.Equal(2m, volume.Value);
                    Assert.Equal("2.00", volumeBox.Text);
                    // Clicking the unit button changes how the start offset is entered; the 1.5
                    // that follows reaches the viewer as 1500.
                    Field<Button>(panel, "_startOffsetTimeUnitButton").PerformClick();
                    Field<NumericEdit>(panel, "_startOffsetTimeEdit").Value = 1.5m;
                    Field<NumericEdit>(panel, "_lpfFrequencyEdit").Value = -0.4m;
                    Field<NumericEdit>(panel, "_effectAuxASendEdit").Value = 0.5m;
                    // With tracks 3 and 5 both checked, the value entered in track 3's box is
                    // applied to track 5 as well.
                    Field<CheckBox>(panel, "track03_C_CheckBox").Checked = true;
                    Field<CheckBox>(panel, "track05_C_CheckBox").Checked = true;
                    Field<NumericEdit>(panel, "track03_NumericEdit").Value = 0.5m;
                    Assert.Equal(0.5f, manager.PreviewPlayers[1].Parameter.Tracks[5].Volume);
                    // Starts counting, so the step ends only after more than five further calls
                    // and a received parameter packet.
                    ticksAfterEdit = 0;
                }
                // The parameter watcher sends every 100 ms once the last packet is acknowledged.
                return ticksAfterEdit >= 0 && ++ticksAfterEdit > 5 && SetPreviewPlayerParameterPacket.Received;
            }));
        }
    }
}
