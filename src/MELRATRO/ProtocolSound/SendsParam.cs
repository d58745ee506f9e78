namespace MELRATRO.ProtocolSound
{
    /// <summary>
    /// The send levels of a sound: the main send and one send per aux bus.
    /// </summary>
    public class SendsParam
    {
        public byte mainSend;
        public byte[] fxSends = new byte[3];
    }
}
