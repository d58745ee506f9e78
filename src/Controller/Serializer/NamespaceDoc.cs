// The namespace EffectParameterPane imports; it holds none of the types it uses.
namespace BraraTia.SoundMaker.Controller.Serializer
{
}
