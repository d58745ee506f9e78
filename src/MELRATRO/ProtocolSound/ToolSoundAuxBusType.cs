namespace MELRATRO.ProtocolSound
{
    /// <summary>
    /// The aux bus an effect belongs to, in bus order.
    /// </summary>
    public enum ToolSoundAuxBusType
    {
        A = 0,
        AuxA = A,
        AuxBus_A = A,
        B = 1,
        AuxB = B,
        C = 2,
        AuxC = C,
    }
}
