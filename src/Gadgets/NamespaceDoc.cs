// The namespace SequenceVariablePanel and PreviewPlayerParameterPanel import; it holds none of the types they use.
namespace BraraTia.SoundMaker.Gadgets
{
}
