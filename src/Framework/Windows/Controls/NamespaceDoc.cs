// The namespace PreviewPlayerOperator imports; it holds no type the first commit uses.
namespace BraraTia.SoundMaker.Framework.Windows.Controls
{
}
