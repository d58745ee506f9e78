// The namespace EffectParameterPane imports; it holds no type the first commit uses.
namespace BraraTia.SoundMaker.Controller.Serializer
{
}
