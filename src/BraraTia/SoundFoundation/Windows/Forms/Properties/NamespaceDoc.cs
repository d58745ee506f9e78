// The namespace ISeqVariableEdit imports; it holds none of the types it uses.
namespace BraraTia.SoundFoundation.Windows.Forms.Properties
{
}
