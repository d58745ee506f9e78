// The namespace SoundPlayerCafe imports; it holds none of the types it uses.
namespace BraraTia.SoundFoundation.FileFormats.SoundArchive
{
}
