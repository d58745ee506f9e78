// The namespace SoundSetPanelCafe and BankPanelCafe import; it holds none of the types they use.
namespace BraraTia.SoundFoundation.Documents.Exports
{
}
