using System;
using System.Diagnostics;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Preview.MCS;
using SoundPlayerStandIn;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Preview
{
    public class PreviewPlayerViewerTests
    {
        private static bool WaitFor(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition() && clock.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
            }
            return condition();
        }

        /// <summary>Player 0's label as the stand-in keeps it; its thread may be writing it.</summary>
        private static string Label(Player player)
        {
            try
            {
                string label;
                return player.Labels.TryGetValue(0, out label) ? label : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Player 0's volume as the stand-in keeps it; its thread may be writing it.</summary>
        private static float? Volume(Player player)
        {
            try
            {
                byte[] parameters;
                return player.PlayerParameters.TryGetValue(0, out parameters) ? BitConverter.ToSingle(parameters, 4) : (float?)null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static System.Collections.Generic.IEnumerable<uint> GetSoundInformationPacketTarget()
        {
            foreach (PreviewPlayerInformationCafe information in BraraTia.SoundMaker.Preview.MCS.Viewer.GetSoundInformationPacket.Target)
            {
                yield return information.PreviewPlayer.Index;
            }
        }

        [Fact]
        public void ConnectedPlayersSwitchToTheViewerSendTheirLabelsAndParametersAndTakeItsStates()
        {
            Player player = new Player(new int[6], true);
            PreviewManagerCafe.Instance.Initialize();
            PreviewPlayerManagerCafe players = PreviewManagerCafe.Instance.PreviewPlayerManager;
            players.Uninitialize();
            CommManager.Instance = null;
            players.Initialize();
            MCSManager manager = (MCSManager)CommManager.Instance;
            manager.TargetIsPC();
            manager.SyncPortPC = player.Ports[0];
            manager.FuncPortPC = player.Ports[1];
            manager.CtrlPortPC = player.Ports[2];
            manager.ToolPortPC = player.Ports[3];
            manager.ViewerPortPC = player.Ports[4];
            manager.PingPortPC = player.Ports[5];
            PreviewPlayerCafe first = players.PreviewPlayers[0];
            first.Item = new WaveSound { Name = "SE_JUMP" };
            first.Parameter.Volume = 0.5f;

            MCSSound.Instance.Connect();
            Assert.True(WaitFor(() => players.IsSynchronizedViewer));
            Assert.Equal(PreviewPlayerType.ViewerPlayer, first.Type);
            Assert.True(WaitFor(() => Label(player) == "SE_JUMP"));
            Assert.True(WaitFor(() => Volume(player) == 0.5f));
            Assert.True(WaitFor(() => first.State == PreviewPlayerState.Stopped));
            Assert.Contains(first.Index, GetSoundInformationPacketTarget());

            MCSSound.Instance.Disconnect();
            Assert.True(WaitFor(() => first.Type == PreviewPlayerType.PCPlayer));
            player.Stop();
        }
    }
}
