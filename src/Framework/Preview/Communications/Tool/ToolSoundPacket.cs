namespace BraraTia.SoundMaker.Framework.Preview.Communications.Tool
{
    /// <summary>
    /// The base of the tool packets of the sound category.
    /// </summary>
    public abstract class ToolSoundPacket : ToolPacket
    {
    }
}
