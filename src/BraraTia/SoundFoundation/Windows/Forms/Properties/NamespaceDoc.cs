// The namespace ISeqVariableEdit imports; it holds no type the first commit uses.
namespace BraraTia.SoundFoundation.Windows.Forms.Properties
{
}
