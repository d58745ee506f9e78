namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// The base of the manager of the connections to the sound player.
    /// </summary>
    public abstract class CommManager
    {
        /// <summary>The manager in use.</summary>
        public static CommManager Instance { get; set; }

        /// <summary>True while the sound player connection is up.</summary>
        public bool IsConnected
        {
            get { return GetState() == ConnectionState.Connected; }
        }

        /// <summary>The state of the sound player connection.</summary>
        public abstract ConnectionState GetState();
    }
}
