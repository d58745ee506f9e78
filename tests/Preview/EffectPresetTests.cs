using BraraTia.SoundMaker.Configurations.Schemas;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Preview.Configurations;
using MELRATRO.ProtocolSound;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Preview
{
    public class EffectPresetTests
    {
        [Fact]
        public void SystemPresetLoadsIntoASlotAndSurvivesAUserPresetRoundTrip()
        {
            EffectIDCafe id = new EffectIDCafe(ToolSoundAuxBusType.B, 1);
            EffectParameterCollectionCafe source = new EffectManagerCafe().ParameterSets(DeviceType.TV);
            source[id].Select(EffectSystemPresetLoaderCafe.Instance.GetType("ReverbHi_LargeHall"));
            EffectSystemPresetLoaderCafe.Instance.Load("ReverbHi_LargeHall", source[id].Selected);

            XmlEffectData data = new XmlEffectData { Effects = new XmlEffects() };
            EffectDataApplierCafe.Extract(source, data);
            EffectParameterCollectionCafe target = new EffectManagerCafe().ParameterSets(DeviceType.DRC0);
            EffectDataApplierCafe.Apply(target, data);

            ReverbHiParameterCafe loaded = (ReverbHiParameterCafe)source[id].Selected;
            ReverbHiParameterCafe applied = Assert.IsType<ReverbHiParameterCafe>(target[id].Selected);
            Assert.Equal(ToolSoundFusedMode.Hall, loaded.FusedMode);
            Assert.Equal(3.5f, applied.FusedTime);
            Assert.Equal(35, applied.EarlyMode);
            Assert.IsType<NoEffectParameterCafe>(target[new EffectIDCafe(ToolSoundAuxBusType.A, 0)].Selected);
        }
    }
}
