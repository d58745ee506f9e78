// The namespace ISeqVariableEdit and PreviewBankPanel import; it holds none of the types they use.
namespace BraraTia.SoundFoundation.Windows.Forms.Helpers
{
}
