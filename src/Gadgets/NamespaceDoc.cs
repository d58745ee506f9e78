// The namespace SequenceVariablePanel and PreviewPlayerParameterPanel import; it holds no type the first commit uses.
namespace BraraTia.SoundMaker.Gadgets
{
}
