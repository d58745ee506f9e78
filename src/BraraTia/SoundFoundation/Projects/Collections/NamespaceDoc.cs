// The namespace ListCtrlCafe imports; it holds no type the first commit uses.
namespace BraraTia.SoundFoundation.Projects.Collections
{
}
