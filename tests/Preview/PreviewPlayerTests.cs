/*
 * Runs preview players from the Cafe preview manager in-process and checks repeat playback and the
 * write-back of sequence variables. WaitFor drives the runtime by hand: a frame process, a
 * synthesis into a 192-sample buffer at 32000 Hz, and a pass of the Windows message loop. It
 * repeats this until its condition holds or five seconds pass. It returns quietly either way, so
 * the assertion after it reports the timeout. Both tests call Initialize on the shared
 * PreviewManagerCafe before taking a player and Reset that player at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundRuntime;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Preview
{
    public class PreviewPlayerTests
    {
        private static void WaitFor(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition() && clock.ElapsedMilliseconds < 5000)
            {
                SoundSystemCafe.SoundFrameProcess();
                Global.AXSynthesize(new short[192], 32000);
                // DoEvents handles messages queued to this thread's message loop between frames.
                Application.DoEvents();
            }
        }

        [Fact]
        public void ARepeatedStreamSoundPlaysItsTracksAgainAfterItsEnd()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            PreviewManagerCafe.Instance.Initialize();
            PreviewPlayerCafe player = PreviewManagerCafe.Instance.PreviewPlayerManager.PreviewPlayers[1];
            StreamSound sound = new StreamSound { Name = "s", Volume = 127 };
            // One mono track of 3200 frames at 32000 Hz lasts a tenth of a second, so the end
            // comes quickly and repeat has to restart it.
            sound.Children.Add(new StreamSoundTrack { FilePath = PreviewSoundTests.WriteWave(folder, "s.wav", 32000, 1, 3200), ChannelCount = 1, Volume = 127 });
            var voicesAtStart = new System.Collections.Generic.List<int>();
            // Records the active voice count each time the player enters Playing; two entries mean
            // a start and a restart after the end, and each must show the single track's one
            // voice.
            player.PlayerStateChanged += (sender, e) => { if (player.State == PreviewPlayerState.Playing) { voicesAtStart.Add(SoundSystemCafe.GetActiveVoiceCount()); } };
            player.Repeat = true;

            // The play-mute parameter is present only while Play runs.
            PreviewStreamSound.AddPlayMuteParameter(sound);
            player.Play(sound);
            PreviewStreamSound.RemovePlayMuteParameter(sound);
            WaitFor(() => voicesAtStart.Count >= 2);
            player.Repeat = false;
            player.Reset();

            Assert.Equal(new[] { 1, 1 }, voicesAtStart.GetRange(0, 2));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void VariablesWrittenOnThePcPlayerAreReadBack()
        {
            // The sequence-sound fixture builds and opens its project in its constructor;
            // disposing it at the end deletes its folder.
            PreviewSequenceSoundTests project = new PreviewSequenceSoundTests();
            PreviewManagerCafe.Instance.Initialize();
            PreviewPlayerManagerCafe manager = PreviewManagerCafe.Instance.PreviewPlayerManager;
            PreviewPlayerCafe player = manager.PreviewPlayers[2];
            player.Item = project.Sequence;
            SeqVariableCafe local = player.LocalVariables.Edit.Variables[2];
            local.Value = 55;
            local.Checked = true;
            SeqVariableCafe track = player.TrackVariables.Items[5].Edit.Variables[1];
            track.Value = -7;
            track.Checked = true;
            SeqVariableCafe global = manager.GlobalVariables.Edit.Variables[9];
            global.Value = 300;
            global.Checked = true;

            // Sends the player's variables and the manager's globals, then reads local, track 5
            // and global values back into the Current containers that are compared with the Edit
            // values.
            player.SetAllVariables();
            manager.SetGlobalVariables();
            player.UpdateLocalVariables();
            player.UpdateTrackVariables(5);
            manager.UpdateGlobalVariables();

            Assert.Equal(55, player.LocalVariables.Current.Variables[2].Value);
            Assert.Equal(-7, player.TrackVariables.Items[5].Current.Variables[1].Value);
            Assert.Equal(300, manager.GlobalVariables.Current.Variables[9].Value);
            player.Reset();
            project.Dispose();
        }
    }
}
