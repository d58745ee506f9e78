namespace MELRATRO.ProtocolSound
{
    /// <summary>
    /// The room model of the reverb effects; the value is the index in the mode combo box.
    /// </summary>
    public enum ToolSoundFusedMode
    {
        OldAxfx = 0,
        Cafe_OldAxfx = OldAxfx,
        MetalTank = 1,
        Cafe_MetalTank = MetalTank,
        SmallRoom = 2,
        Cafe_SmallRoom = SmallRoom,
        LargeRoom = 3,
        Cafe_LargeRoom = LargeRoom,
        Hall = 4,
        Cafe_Hall = Hall,
        Cavernous = 5,
        Cafe_Cavernous = Cavernous,
    }
}
