// The namespace SoundPlayerCafe imports; it holds no type the first commit uses.
namespace BraraTia.SoundFoundation.FileFormats.SoundArchive
{
}
