// The namespace SoundSetPanelCafe and BankPanelCafe import; it holds no type the first commit uses.
namespace BraraTia.SoundFoundation.Documents.Commands
{
}
