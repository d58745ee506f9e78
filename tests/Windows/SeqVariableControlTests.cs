using BraraTia.SoundMaker.Windows.Forms;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Windows
{
    public class SeqVariableControlTests
    {
        [Fact]
        public void EditValueIsClampedAndRaisesValueChangedOnlyOnARealChange()
        {
            using (SeqVariableControl control = new SeqVariableControl())
            {
                int changes = 0;
                control.ValueChanged += delegate { changes++; };

                control.EditValue = 100;
                control.EditValue = 100;
                Assert.Equal(1, changes);

                control.EditValue = 40000;
                Assert.Equal(32767, control.EditValue);
                control.EditValue = 40000;
                Assert.Equal(2, changes);
            }
        }
    }
}
