namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A bank: the root of a bank document; its children are Instrument.
    /// </summary>
    public class Bank : Component
    {
    }
}
