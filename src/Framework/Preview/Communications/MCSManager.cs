using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using Cyletec.Alto.Foundation.Communications;

namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// Manages the two connection groups to the sound player: the viewer group (tool, viewer and
    /// ping channels) and the realtime-edit group (sync, func and ctrl channels). On the PC the
    /// channels go to the ports set here; on the console to the fixed channel numbers.
    /// </summary>
    public class MCSManager : CommManager
    {
        private readonly MCSToolConnection _toolConnection = new MCSToolConnection();
        private readonly MCSSndEditConnection _funcConnection = new MCSSndEditConnection(54087);
        private readonly ConnectionGroup _viewerGroup;
        private readonly ConnectionGroup _sndEditGroup;
        private bool _isTargetPC;
        private SynchronizationContext _syncContext;
        private IComEndPoint _pendingEndPoint;

        /// <summary>Creates the manager around the connection that receives the viewer packets.</summary>
        public MCSManager(MCSConnection viewerConnection)
        {
            _viewerGroup = new ConnectionGroup(this,
                new MCSConnection[] { _toolConnection, viewerConnection, new MCSPingConnection() },
                () => new[] { ToolPortPC, ViewerPortPC, PingPortPC });
            _sndEditGroup = new ConnectionGroup(this,
                new MCSConnection[] { new MCSSndEditConnection(54086), _funcConnection, new MCSSndEditConnection(54088) },
                () => new[] { SyncPortPC, FuncPortPC, CtrlPortPC });
        }

        /// <summary>Raised when the viewer group changes state.</summary>
        public event EventHandler<ConnectionChangedEventArgs> ViewerConnectionChanged;

        /// <summary>Raised when the realtime-edit group changes state.</summary>
        public event EventHandler<ConnectionChangedEventArgs> SndEditConnectionChanged;

        /// <summary>True when the PC sound player is the target, false for the console.</summary>
        public bool IsTargetPC
        {
            get { return _isTargetPC; }
        }

        public int SyncPortPC { get; set; }

        public int FuncPortPC { get; set; }

        public int CtrlPortPC { get; set; }

        public int ToolPortPC { get; set; }

        public int ViewerPortPC { get; set; }

        public int PingPortPC { get; set; }

        /// <summary>The host of the sound player (or of the console bridge): the setting
        /// SoundPlayerHost, 127.0.0.1 when it is not set.</summary>
        private static string HostName
        {
            get { return ConfigurationManager.AppSettings["SoundPlayerHost"] ?? "127.0.0.1"; }
        }

        internal MCSToolConnection ToolConnection
        {
            get { return _toolConnection; }
        }

        /// <summary>Makes the console the target of the next connection.</summary>
        public void TargetIsConsole()
        {
            _isTargetPC = false;
        }

        /// <summary>Makes the PC sound player the target of the next connection.</summary>
        public void TargetIsPC()
        {
            _isTargetPC = true;
        }

        /// <summary>The state of the viewer group.</summary>
        public override ConnectionState GetState()
        {
            return _viewerGroup.State;
        }

        /// <summary>The state of the realtime-edit group.</summary>
        public ConnectionState GetSndEditState()
        {
            return _sndEditGroup.State;
        }

        /// <summary>
        /// Sends a packet on the realtime-edit function channel, its body written by
        /// <paramref name="writeBody"/>; false when that channel is not connected.
        /// </summary>
        public bool SendSndEdit(ushort packetType, Action<ProtocolSoundWriter> writeBody)
        {
            return _sndEditGroup.State == ConnectionState.Connected && _funcConnection.Send(packetType, writeBody);
        }

        /// <summary>
        /// Starts connecting the groups whose ports are all set: the viewer group first, then,
        /// once it is up, the realtime-edit group. The outcome is told by the events. False when
        /// no group could be started.
        /// </summary>
        public bool Connect()
        {
            _syncContext = SynchronizationContext.Current;
            IComEndPoint endPoint = new TcpComEndPoint(HostName, _isTargetPC);
            endPoint.Connect(_syncContext);
            _pendingEndPoint = endPoint;
            if (_viewerGroup.Start(endPoint))
            {
                return true;
            }
            _pendingEndPoint = null;
            return _sndEditGroup.Start(endPoint);
        }

        /// <summary>Closes both groups.</summary>
        public void Disconnect()
        {
            _viewerGroup.Stop(false);
            _sndEditGroup.Stop(false);
            _toolConnection.Clear();
        }

        private void Raise(ConnectionGroup group, ConnectionState state, bool isError)
        {
            EventHandler<ConnectionChangedEventArgs> handler =
                group == _viewerGroup ? ViewerConnectionChanged : SndEditConnectionChanged;
            if (handler != null)
            {
                ConnectionChangedEventArgs e = new ConnectionChangedEventArgs(state, isError);
                if (_syncContext != null)
                {
                    _syncContext.Post(delegate { handler(this, e); }, null);
                }
                else
                {
                    handler(this, e);
                }
            }

            // The realtime-edit group follows the viewer group up and down, so one lost player
            // is reported once.
            if (group == _viewerGroup && state != ConnectionState.Connecting)
            {
                IComEndPoint endPoint = Interlocked.Exchange(ref _pendingEndPoint, null);
                if (state == ConnectionState.Connected && endPoint != null)
                {
                    _sndEditGroup.Start(endPoint);
                }
                else if (state == ConnectionState.Disconnected)
                {
                    _sndEditGroup.Stop(false);
                }
            }
        }

        /// <summary>
        /// A set of connections that open, run and close together. Each start or stop moves the
        /// generation on, so threads of an earlier connection end by themselves.
        /// </summary>
        private class ConnectionGroup
        {
            private readonly MCSManager _owner;
            private readonly MCSConnection[] _connections;
            private readonly Func<int[]> _ports;
            private readonly object _lock = new object();
            private volatile int _generation;

            public ConnectionGroup(MCSManager owner, MCSConnection[] connections, Func<int[]> ports)
            {
                _owner = owner;
                _connections = connections;
                _ports = ports;
                State = ConnectionState.Disconnected;
            }

            public ConnectionState State { get; private set; }

            public bool Start(IComEndPoint endPoint)
            {
                int[] ports = _ports();
                int generation;
                lock (_lock)
                {
                    if (Array.IndexOf(ports, 0) >= 0 || State != ConnectionState.Disconnected)
                    {
                        return false;
                    }
                    State = ConnectionState.Connecting;
                    generation = ++_generation;
                }
                if (!_owner._isTargetPC)
                {
                    for (int i = 0; i < ports.Length; i++)
                    {
                        ports[i] = (int)_connections[i].Channel;
                    }
                }

                _owner.Raise(this, ConnectionState.Connecting, false);
                StartThread(delegate { Open(endPoint, ports, generation); });
                return true;
            }

            public void Stop(bool isError)
            {
                Stop(_generation, isError);
            }

            private void Stop(int generation, bool isError)
            {
                lock (_lock)
                {
                    if (generation != _generation || State == ConnectionState.Disconnected)
                    {
                        return;
                    }
                    _generation++;
                    State = ConnectionState.Disconnected;
                    foreach (MCSConnection connection in _connections)
                    {
                        connection.Close();
                    }
                }
                _owner.Raise(this, ConnectionState.Disconnected, isError);
            }

            private void Open(IComEndPoint endPoint, int[] ports, int generation)
            {
                List<IComChannel> channels = new List<IComChannel>();
                try
                {
                    for (int i = 0; i < _connections.Length; i++)
                    {
                        IComChannel channel = endPoint.OpenChannel(ports[i]);
                        channels.Add(channel);
                        _connections[i].Open(channel, endPoint.IsLittleEndian);
                    }
                }
                catch (Exception)
                {
                    channels.ForEach(channel => channel.Close());
                    Stop(generation, true);
                    return;
                }

                lock (_lock)
                {
                    if (generation != _generation)
                    {
                        channels.ForEach(channel => channel.Close());
                        return;
                    }
                    State = ConnectionState.Connected;
                }
                _owner.Raise(this, ConnectionState.Connected, false);

                foreach (MCSConnection connection in _connections)
                {
                    MCSConnection target = connection;
                    StartThread(delegate { Run(target, generation); });
                }
            }

            private void Run(MCSConnection connection, int generation)
            {
                try
                {
                    while (generation == _generation)
                    {
                        connection.MainLoop();
                    }
                }
                catch (Exception)
                {
                    Stop(generation, true);
                }
            }

            private static void StartThread(ThreadStart start)
            {
                Thread thread = new Thread(start);
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
