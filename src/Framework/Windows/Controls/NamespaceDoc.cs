// The namespace PreviewPlayerOperator imports; it holds none of the types it uses.
namespace BraraTia.SoundMaker.Framework.Windows.Controls
{
}
