// The namespace MainWindowCafe imports; it holds no type the first commit uses.
namespace BraraTia.ToolDevelopmentKit.FileHandling
{
}
