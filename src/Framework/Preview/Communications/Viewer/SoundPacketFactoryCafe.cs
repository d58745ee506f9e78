/*
 * Builds an empty viewer packet object for an incoming header by matching its packet type against
 * four fixed values, so that the caller can fill it; any other type yields null.
 */
using BraraTia.SoundMaker.Framework.Preview.Communications;
using MCS = BraraTia.SoundMaker.Preview.MCS;

namespace BraraTia.SoundMaker.Framework.Preview.Communications.Viewer
{
    public class SoundPacketFactoryCafe : SoundPacketFactory
    {
        protected override ViewerPacket InternalCreatePacket(CommPacketHeader header)
        {
            switch (header.PacketType)
            {
                case 835:
                    return new MCS.Viewer.GetSoundInformationPacket();

                case 850:
                    return new MCS.Viewer.SetPreviewPlayerParameterPacket();

                case 840:
                    return new MCS.Viewer.SetEffectParametersPacket();

                case 849:
                    return new MCS.Viewer.GetSeqVariablesPacket();

                default:
                    break;
            }
            // Null tells the caller that this factory has no packet class for the type.
            return null;
        }
    }
}
