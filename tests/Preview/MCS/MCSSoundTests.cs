/*
 * Drives MCSSound against a PC-side player over loopback sockets and checks what crosses the
 * connection in both directions. ConnectToPC resets the CommManager and CommSound singletons,
 * points the six PC ports of the MCSManager at the given numbers and connects. Connection changes
 * are queued in _viewerEvents from the event handler, and NextEvent takes them in order within
 * five seconds. Each test polls with SpinWait until a value shows up on the player or the sound
 * before asserting. The first two tests disconnect and stop the player at the end.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Preview.MCS;
using SoundPlayerStandIn;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Preview.MCS
{
    public class MCSSoundTests
    {
        /// <summary>
        /// Filled by the ViewerConnectionChanged handler on whatever thread raises it, so a
        /// blocking collection lets the test thread wait for each event in turn.
        /// </summary>
        private readonly BlockingCollection<ConnectionChangedEventArgs> _viewerEvents = new BlockingCollection<ConnectionChangedEventArgs>();

        private MCSSound ConnectToPC(int[] ports)
        {
            // Events come straight from the connection threads, not through a form left by another test.
            SynchronizationContext.SetSynchronizationContext(null);
            // The cast to MCSManager below expects CommManager.Instance to hold an MCSManager once
            // the new MCSSound is made.
            CommManager.Instance = null;
            CommSound.Instance = new MCSSound();
            // Subscribed before Connect so the first Connecting event is already queued when the
            // test asks for it.
            MCSSound.Instance.ViewerConnectionChanged += (sender, e) => _viewerEvents.Add(e);
            var manager = (MCSManager)CommManager.Instance;
            // The PC target is chosen before the ports are set; the port array is read in the
            // order sync, func, ctrl, tool, viewer, ping, and callers must build it in that order.
            manager.TargetIsPC();
            manager.SyncPortPC = ports[0];
            manager.FuncPortPC = ports[1];
            manager.CtrlPortPC = ports[2];
            manager.ToolPortPC = ports[3];
            manager.ViewerPortPC = ports[4];
            manager.PingPortPC = ports[5];
            // Connect returning true does not mean connected: even against a closed port it
            // returns true, and the outcome arrives later as an event.
            Assert.True(MCSSound.Instance.Connect());
            return MCSSound.Instance;
        }

        private ConnectionChangedEventArgs NextEvent()
        {
            // The 5000 ms limit fails the test instead of hanging when an event never comes.
            Assert.True(_viewerEvents.TryTake(out ConnectionChangedEventArgs e, 5000));
            return e;
        }

        [Fact]
        public void OutputModeReachesThePCPlayer()
        {
            var player = new Player(new int[6], true);
            MCSSound sound = ConnectToPC(player.Ports);
            Assert.Equal(ConnectionState.Connecting, NextEvent().State);
            Assert.Equal(ConnectionState.Connected, NextEvent().State);
            // A Connected event is not taken as proof that IsConnectedSre is true, so that flag is
            // polled on its own before anything is sent.
            Assert.True(SpinWait.SpinUntil(() => sound.IsConnectedSre, 5000));

            sound.SetOutputMode(OutputMode.Surround, OutputMode.Monoral);
            // The player's main mode starts at zero, so a non-zero value marks the message's
            // arrival; the main and DRC modes are then matched to the two arguments in order.
            Assert.True(SpinWait.SpinUntil(() => player.MainOutputMode != 0, 5000));
            Assert.Equal((uint)OutputMode.Surround, player.MainOutputMode);
            Assert.Equal((uint)OutputMode.Monoral, player.DrcOutputMode);

            sound.Disconnect();
            Assert.False(sound.IsConnected);
            player.Stop();
        }

        [Fact]
        public void EffectAckAndVariableValuesComeBackThroughTheViewerConnection()
        {
            var player = new Player(new int[6], true);
            MCSSound sound = ConnectToPC(player.Ports);
            // Skips the Connecting event.
            NextEvent();
            Assert.Equal(ConnectionState.Connected, NextEvent().State);

            sound.SetEffectParameters(new EffectParameterCollectionCafe(), 1);
            Assert.True(SpinWait.SpinUntil(() => player.Effects != null, 5000));
            // Waits for both sides: the player must hold effects and the acknowledgement packet's
            // Received flag must be set.
            Assert.True(SpinWait.SpinUntil(() => BraraTia.SoundMaker.Preview.MCS.Viewer.SetEffectParametersPacket.Received, 5000));

            var id = new SeqVariableContainerIDCafe(SeqVariableType.Local, 2, 0);
            var variables = new SeqVariableContainerCafe(id);
            // Only variable 3 is given a value and checked; the fresh read-back container is
            // expected to keep InvalidValue in variable 4.
            variables.Variables[3].Value = -100;
            variables.Variables[3].Checked = true;
            sound.SetSeqVariables(variables);
            var target = new SeqVariableContainerCafe(id);
            // The reply is written into this static Target, so it has to be set before
            // GetSeqVariables is sent.
            BraraTia.SoundMaker.Preview.MCS.Viewer.GetSeqVariablesPacket.Target = new SeqVariableContainerCollectionCafe { target };
            sound.GetSeqVariables(target);
            Assert.True(SpinWait.SpinUntil(() => target.Variables[3].Value == -100, 5000));
            Assert.Equal(SeqVariableCafe.InvalidValue, target.Variables[4].Value);

            sound.Disconnect();
            player.Stop();
        }

        [Fact]
        public void RefusedConnectionReportsAnError()
        {
            // Port 0 makes the OS choose a free loopback port; stopping the listener leaves
            // nothing listening there, so every connection to it is refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // All six ports are that same closed port.
            MCSSound sound = ConnectToPC(Enumerable.Repeat(port, 6).ToArray());
            Assert.Equal(ConnectionState.Connecting, NextEvent().State);
            ConnectionChangedEventArgs e = NextEvent();
            Assert.True(e.IsError);
            Assert.Equal(ConnectionState.Disconnected, e.State);
            Assert.False(sound.IsConnected);
        }
    }
}
