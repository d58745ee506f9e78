using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;
using BraraTia.SoundMaker.Framework.Preview.Communications.Viewer;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview.MCS
{
    /// <summary>
    /// The preview's link to the sound player: connects through the MCSManager, which it creates
    /// together with the viewer connection, passes on the connection events and sends the packets.
    /// </summary>
    public class MCSSound : CommSound
    {
        private readonly MCSManager _manager;

        /// <summary>Creates the link; the first one also creates the connection manager and registers the
        /// viewer packets it reads.</summary>
        public MCSSound()
        {
            _manager = CommManager.Instance as MCSManager;
            if (_manager == null)
            {
                _manager = new MCSManager(new global::BraraTia.Cafe.Preview.MCS.Viewer.MCSViewerConnection());
                CommManager.Instance = _manager;
                SoundPacketFactory.Instance = new SoundPacketFactoryCafe();
            }

            _manager.ViewerConnectionChanged += (sender, e) => ViewerConnectionChanged?.Invoke(this, e);
            _manager.SndEditConnectionChanged += (sender, e) => SndEditConnectionChanged?.Invoke(this, e);
        }

        /// <summary>The link in use (CommSound.Instance).</summary>
        public static new MCSSound Instance
        {
            get { return CommSound.Instance as MCSSound; }
        }

        /// <summary>Raised when the sound player connection changes state.</summary>
        public event EventHandler<ConnectionChangedEventArgs> ViewerConnectionChanged;

        /// <summary>Raised when the realtime-edit connection changes state.</summary>
        public event EventHandler<ConnectionChangedEventArgs> SndEditConnectionChanged;

        /// <summary>Raised when a sound archive is sent to the player.</summary>
        public event EventHandler SoundArchiveSending;

        public bool IsConnected
        {
            get { return _manager.GetState() == ConnectionState.Connected; }
        }

        public bool IsConnecting
        {
            get { return _manager.GetState() == ConnectionState.Connecting; }
        }

        public bool IsConnectedSre
        {
            get { return _manager.GetSndEditState() == ConnectionState.Connected; }
        }

        public bool IsConnectingSre
        {
            get { return _manager.GetSndEditState() == ConnectionState.Connecting; }
        }

        /// <summary>Starts connecting to the current target; the outcome comes with the events.</summary>
        public bool Connect()
        {
            return _manager.Connect();
        }

        public void Disconnect()
        {
            _manager.Disconnect();
        }

        /// <summary>Sends the output modes of the main output and of the DRC.</summary>
        public void SetOutputMode(OutputMode main, OutputMode drc)
        {
            Tool.Sound.SetOutputModePacket.Send((ToolSoundOutputMode)main, (ToolSoundOutputMode)drc);
        }

        /// <summary>Sends the selected effects of one device.</summary>
        public void SetEffectParameters(EffectParameterCollectionCafe parameterSets, uint deviceTypeValue)
        {
            Tool.Sound.SetEffectParametersPacket.Send(parameterSets, deviceTypeValue);
        }

        /// <summary>Sends the checked values of a sequence variable set.</summary>
        public void SetSeqVariables(SeqVariableContainerCafe variables)
        {
            SeqVariableContainerCollectionCafe variableSets = new SeqVariableContainerCollectionCafe();
            variableSets.Add(variables);
            Tool.Sound.SetSeqVariablesPacket.Send(variableSets);
        }

        /// <summary>Asks for the values of a set; they are read into Viewer.GetSeqVariablesPacket.Target.</summary>
        public void GetSeqVariables(SeqVariableContainerCafe target)
        {
            Tool.Sound.GetSeqVariablesPacket.Send(target);
        }

        /// <summary>Sends the sound label of every preview player.</summary>
        public void SetSoundLabels(PreviewPlayerManagerCafe manager)
        {
            foreach (PreviewPlayerCafe player in manager.PreviewPlayers)
            {
                SetSoundLabel(player);
            }
        }

        /// <summary>Sends the sound label of a preview player (its sound's name).</summary>
        public void SetSoundLabel(PreviewPlayerCafe player)
        {
            Tool.Sound.SetSoundLabelPacket.Send(player.Index, player.Text);
        }

        /// <summary>Sends the parameters of the preview player that Viewer.SetPreviewPlayerParameterPacket.Target names.</summary>
        public void SetPreviewPlayerParameter()
        {
            PreviewPlayerCafe player = Viewer.SetPreviewPlayerParameterPacket.Target;
            if (player == null)
            {
                return;
            }

            // The next parameters go once the viewer has acknowledged these.
            Viewer.SetPreviewPlayerParameterPacket.Received = false;
            Tool.Sound.SetPreviewPlayerParameterPacket.Send(player.Index, player.Parameter);
        }

        /// <summary>Asks the player to load the archive at the path relative to its content root.</summary>
        public void TransferSoundArchive(string relativePath)
        {
            Tool.Sound.LoadSoundArchivePacket.Send(relativePath);
            SoundArchiveSending?.Invoke(this, EventArgs.Empty);
        }
    }
}
