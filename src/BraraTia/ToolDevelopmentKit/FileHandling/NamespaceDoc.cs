// The namespace MainWindowCafe imports; it holds none of the types it uses.
namespace BraraTia.ToolDevelopmentKit.FileHandling
{
}
