// The namespace PreviewBankControl imports; it holds no type the first commit uses.
namespace BraraTia.SoundFoundation.Misc
{
}
