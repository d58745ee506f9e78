/*
 * Builds the tool packet that pushes one preview player's full parameter set. Send does nothing
 * while there is no connection; otherwise it wraps the index and parameter object in a packet and
 * hands it to ToolPacket.SendPacket. Write then emits the header followed by every field in a
 * fixed order, which the receiving side must read in that same order.
 */
using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;

namespace BraraTia.SoundMaker.Preview.MCS.Tool.Sound
{
    /// <summary>
    /// Sends the parameters of a preview player: its index, volume, pitch, pan, start offset, the
    /// other pans, the filters, the outputs, the sends and each track's volume, mute and solo, all
    /// 4 bytes each (true is 1). The viewer acknowledges it with its own 0x0352 packet.
    /// </summary>
    internal class SetPreviewPlayerParameterPacket : ToolSoundPacket
    {
        private readonly uint _playerIndex;
        private readonly PreviewPlayerParameterCafe _parameter;

        public SetPreviewPlayerParameterPacket(uint playerIndex, PreviewPlayerParameterCafe parameter)
        {
            _playerIndex = playerIndex;
            _parameter = parameter;
        }

        public override UInt16 PacketType
        {
            get { return 0x0352; }
        }

        public override UInt16 Size
        {
            // The fixed size counts 37 four-byte fields (148 bytes) plus 16 tracks of 12 bytes
            // each for volume, mute and solo (192 bytes), 340 in all. It matches what Write emits
            // only while Tracks holds exactly 16 entries.
            get { return 148 + 12 * 16; }
        }

        public static void Send(uint playerIndex, PreviewPlayerParameterCafe parameter)
        {
            // Without a connection the call returns without building, sending or reporting
            // anything.
            if (!CommManager.Instance.IsConnected)
            {
                return;
            }

            ToolPacket.SendPacket(new SetPreviewPlayerParameterPacket(playerIndex, parameter));
        }

        /// <summary>
        /// Nothing is read; this packet only goes out.
        /// </summary>
        public override void Read(ProtocolSoundReader reader, CommPacketHeader header)
        {
        }

        public override CommPacketHeader Write(ProtocolSoundWriter writer)
        {
            CommPacketHeader header = CreateHeader();
            header.Write(writer);
            writer.Write(_playerIndex);
            writer.Write(_parameter.Volume);
            writer.Write(_parameter.Pitch);
            writer.Write(_parameter.Pan);
            writer.Write(_parameter.StartOffsetTime);
            writer.Write(_parameter.SurroundPan);
            writer.Write(_parameter.MainPan);
            writer.Write(_parameter.MainSurroundPan);
            writer.Write(_parameter.DrcPan);
            writer.Write(_parameter.DrcSurroundPan);
            writer.Write(_parameter.LpfFrequency);
            // The biquad type goes out as its numeric value, widened to 32 bits.
            writer.Write((UInt32)_parameter.BiquadType);
            writer.Write(_parameter.BiquadValue);
            // Convert.ToUInt32 turns each flag into 1 or 0, so every boolean takes four bytes like
            // the values around it.
            writer.Write(Convert.ToUInt32(_parameter.MainOutEnabled));
            writer.Write(_parameter.MainVolume);
            writer.Write(Convert.ToUInt32(_parameter.DrcOutEnabled));
            writer.Write(_parameter.DrcVolume);
            writer.Write(Convert.ToUInt32(_parameter.Remote1OutEnabled));
            writer.Write(_parameter.Remote1Volume);
            writer.Write(Convert.ToUInt32(_parameter.Remote2OutEnabled));
            writer.Write(_parameter.Remote2Volume);
            writer.Write(Convert.ToUInt32(_parameter.Remote3OutEnabled));
            writer.Write(_parameter.Remote3Volume);
            writer.Write(Convert.ToUInt32(_parameter.Remote4OutEnabled));
            writer.Write(_parameter.Remote4Volume);
            writer.Write(_parameter.MainSend);
            writer.Write(_parameter.EffectAuxASend);
            writer.Write(_parameter.EffectAuxBSend);
            writer.Write(_parameter.EffectAuxCSend);
            writer.Write(_parameter.MainMainSend);
            writer.Write(_parameter.MainEffectAuxASend);
            writer.Write(_parameter.MainEffectAuxBSend);
            writer.Write(_parameter.MainEffectAuxCSend);
            writer.Write(_parameter.DrcMainSend);
            writer.Write(_parameter.DrcEffectAuxASend);
            writer.Write(_parameter.DrcEffectAuxBSend);
            writer.Write(_parameter.DrcEffectAuxCSend);
            // Each track writes volume, mute and solo in that order. The Couple flag that the
            // panel also keeps is not part of the packet.
            foreach (PreviewPlayerTrackParameterCafe track in _parameter.Tracks)
            {
                writer.Write(track.Volume);
                writer.Write(Convert.ToUInt32(track.Mute));
                writer.Write(Convert.ToUInt32(track.Solo));
            }
            return header;
        }
    }
}
