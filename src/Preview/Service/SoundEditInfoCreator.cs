using System.Text;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview.Service
{
    /// <summary>
    /// Writes what realtime edit sends of an item: its name and send levels.
    /// </summary>
    public static class SoundEditInfoCreator
    {
        /// <summary>
        /// Returns the protocol's send levels of a sound's sends.
        /// </summary>
        public delegate SendsParam SendsGetterHandler(Sends sends);

        /// <summary>Gets or sets the platform's reader of send levels.</summary>
        public static SendsGetterHandler SendsGetter { get; set; }

        /// <summary>
        /// Writes the name of <paramref name="component"/>, then its main and three aux send
        /// levels (zero for an item without sends).
        /// </summary>
        internal static void Write(ProtocolSoundWriter writer, Component component)
        {
            byte[] name = Encoding.ASCII.GetBytes(component.Name);
            writer.Write((uint)name.Length);
            writer.Write(name);

            Sends sends = component is StreamSound ? ((StreamSound)component).Sends
                : component is WaveSound ? ((WaveSound)component).Sends : null;
            SendsParam sendsParam = sends != null && SendsGetter != null ? SendsGetter(sends) : new SendsParam();
            writer.Write(sendsParam.mainSend);
            writer.Write(sendsParam.fxSends);
        }
    }
}
