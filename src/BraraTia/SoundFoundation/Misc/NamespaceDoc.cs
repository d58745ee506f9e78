// The namespace PreviewBankControl imports; it holds none of the types it uses.
namespace BraraTia.SoundFoundation.Misc
{
}
