using System;
using System.Threading;

namespace BraraTia.SoundMaker.Framework.Preview.Communications.Tool
{
    /// <summary>
    /// A packet the tool sends to the sound player on the tool channel. Each one is answered by
    /// a reply of the same type, which Read parses and after which ReadFlag is set.
    /// </summary>
    public abstract class ToolPacket
    {
        private bool _readFlag;

        /// <summary>Queues the packet on the tool connection.</summary>
        public static void SendPacket(ToolPacket packet)
        {
            ((MCSManager)CommManager.Instance).ToolConnection.SendPacket(packet);
        }

        /// <summary>The packet type.</summary>
        public abstract UInt16 PacketType { get; }

        /// <summary>The body size in bytes.</summary>
        public abstract UInt16 Size { get; }

        /// <summary>True once the player's reply has been read.</summary>
        public bool ReadFlag
        {
            get { lock (this) { return _readFlag; } }
        }

        /// <summary>True when this queued packet may be dropped because nextPacket replaces it.</summary>
        public virtual bool Compress(ToolPacket nextPacket)
        {
            return false;
        }

        /// <summary>Reads the body of the reply.</summary>
        public abstract void Read(ProtocolSoundReader reader, CommPacketHeader header);

        /// <summary>Writes the header and the body; returns the header.</summary>
        public abstract CommPacketHeader Write(ProtocolSoundWriter writer);

        /// <summary>Makes the header for this packet's type and size.</summary>
        protected CommPacketHeader CreateHeader()
        {
            return new CommPacketHeader(PacketType, Size);
        }

        internal void SetRead()
        {
            lock (this)
            {
                _readFlag = true;
                Monitor.PulseAll(this);
            }
        }

        /// <summary>Waits up to the timeout for the reply; true when it came.</summary>
        internal bool WaitRead(int millisecondsTimeout)
        {
            lock (this)
            {
                return _readFlag || Monitor.Wait(this, millisecondsTimeout);
            }
        }
    }
}
