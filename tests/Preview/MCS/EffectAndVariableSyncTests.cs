using System;
using System.Linq;
using System.Threading;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Preview.MCS;
using MELRATRO.ProtocolSound;
using SoundPlayerStandIn;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Preview.MCS
{
    public class EffectAndVariableSyncTests
    {
        [Fact]
        public void EffectsAndWrittenVariablesReachTheConnectedPlayer()
        {
            Player player = new Player(new int[6], true);
            CommManager.Instance = null;
            CommSound.Instance = new MCSSound();
            MCSManager manager = (MCSManager)CommManager.Instance;
            manager.TargetIsPC();
            manager.SyncPortPC = player.Ports[0];
            manager.FuncPortPC = player.Ports[1];
            manager.CtrlPortPC = player.Ports[2];
            manager.ToolPortPC = player.Ports[3];
            manager.ViewerPortPC = player.Ports[4];
            manager.PingPortPC = player.Ports[5];
            MCSSound.Instance.Connect();
            Assert.True(SpinWait.SpinUntil(() => MCSSound.Instance.IsConnected, 5000));

            EffectParameterCollectionCafe effects = new EffectManagerCafe().ParameterSets(DeviceType.DRC0);
            EffectParameterSetCafe slot = effects[new EffectIDCafe(ToolSoundAuxBusType.B, 2)];
            slot.Select(ToolSoundEffectType.Delay);
            EffectSystemPresetLoaderCafe.Instance.Load("Delay_Type2", slot.Selected);
            MCSSound.Instance.SetEffectParameters(effects, 1);
            SeqVariableContainerSetCafe local = new SeqVariableContainerSetCafe(new SeqVariableContainerIDCafe(SeqVariableType.Local, 2, 0));
            local.Edit.Variables[3].Value = -42;
            local.Edit.Variables[3].Checked = true;
            local.Edit.Variables[4].Value = 7;
            MCSSound.Instance.SetSeqVariables(local.Edit);

            Assert.True(SpinWait.SpinUntil(() => player.Effects != null && player.Variables.Count == 1, 5000));
            Assert.Equal(1u, player.EffectDeviceType);
            Assert.Equal(12 + 9 * 56, player.Effects.Length);
            int record = 12 + 5 * 56;
            Assert.Equal((uint)ToolSoundAuxBusType.B, BitConverter.ToUInt32(player.Effects, record));
            Assert.Equal((uint)ToolSoundEffectType.Delay, BitConverter.ToUInt32(player.Effects, record + 8));
            Assert.Equal(400f, BitConverter.ToSingle(player.Effects, record + 16));
            byte[] values = player.Variables.Values.Single();
            Assert.Equal(2, BitConverter.ToUInt16(values, 4));
            Assert.Equal(-42, BitConverter.ToInt16(values, 8 + 3 * 2));
            Assert.Equal(0x8000, BitConverter.ToUInt16(values, 8 + 4 * 2));

            MCSSound.Instance.Disconnect();
            player.Stop();
        }
    }
}
