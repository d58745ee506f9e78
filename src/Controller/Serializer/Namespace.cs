// EffectParameterPane imports this namespace; nothing in it is used yet.
namespace BraraTia.SoundMaker.Controller.Serializer
{
}
