/*
 * Checks the list control for stream sounds: one test applies the default project list
 * configuration and reads cell text back by column name, the other keeps only a wave encoding
 * column, opens the in-place editor on a sound with one .aac track and checks the offered choices.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Core.Parameters;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Configurations;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Windows.Forms;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Windows
{
    public class ListCtrlCafeTests
    {
        [Fact]
        public void AStreamSoundListShowsTheCafeColumns()
        {
            // LoadDefaults fills configuration.Lists, which the applier below turns into header
            // columns.
            SoundProjectConfigurationCafe configuration = new SoundProjectConfigurationCafe();
            configuration.LoadDefaults();
            StreamSoundCafe sound = new StreamSoundCafe() { Name = "BGM" };
            sound.Parameters.GetValue("RemoteFilter").Value = 3;
            sound.Parameters.GetValue("Sends/AuxCSend").Value = 40;

            using (ListCtrlCafe list = new ListCtrlCafe())
            {
                // The "StreamSound" key ties the configured stream sound list to this control's
                // header adapter.
                ListHeaderAdapterDictionary headers = new ListHeaderAdapterDictionary() { { "StreamSound", list.HeaderAdapter } };
                new ListConfigurationApplierCafe(headers).Apply(configuration.Lists);
                list.Adapter.Items = new Component[] { sound };

                // Column order comes from the configuration, so each cell is found by the Name
                // stored in its column Tag rather than by position.
                string[] names = list.Columns.Cast<ColumnHeader>().Select(column => ((HeaderColumnData)column.Tag).Name).ToArray();
                ListViewItem row = list.Items[0];
                Assert.Equal("BGM", row.SubItems[System.Array.IndexOf(names, "Name")].Text);
                Assert.Equal("3", row.SubItems[System.Array.IndexOf(names, "RemoteFilter")].Text);
                Assert.Equal("40", row.SubItems[System.Array.IndexOf(names, "Sends/AuxCSend")].Text);
            }
        }

        [Fact]
        public void AMultichannelAACStreamIsEncodedOnlyAsAAC()
        {
            // ApplicationBase.Instance is read before TestApplication is built and written back
            // through reflection right after, so the shared instance keeps its earlier value.
            ApplicationBase previous = ApplicationBase.Instance;
            new TestApplication();
            typeof(ApplicationBase).GetProperty("Instance").SetValue(null, previous);
            StreamSoundCafe sound = new StreamSoundCafe() { Name = "BGM" };
            sound.Children.Add(new StreamSoundTrackCafe() { FilePath = "bgm.aac" });

            using (ListCtrlCafe list = new ListCtrlCafe())
            {
                list.HeaderAdapter.Columns = new List<HeaderColumnData>() { new HeaderColumnData() { Name = "WaveEncoding", Text = "WaveEncoding", Length = 80, Visible = true } };
                list.Adapter.Items = new Component[] { sound };
                // Column 0 is the only column, WaveEncoding, so editing it opens the drop-down
                // editor.
                list.BeginEdit(list.Items[0], 0);

                DropDownListInplaceEditor editor = list.Controls.OfType<DropDownListInplaceEditor>().Single();
                // The only choice offered for the .aac track is AAC.
                Assert.Equal(new object[] { WaveEncoding.AAC }, editor.Items.Cast<IParameterValue>().Select(value => value.Value).ToArray());
            }
        }

        /// <summary>
        /// Supplies the Cafe app configuration and its assembly to ApplicationBase.
        /// </summary>
        private class TestApplication : ApplicationBase
        {
            public TestApplication()
                : base(new ApplicationTraits() { ApplicationAssembly = typeof(AppConfigurationCafe).Assembly })
            {
                this.AppConfiguration = new AppConfigurationCafe();
            }
        }
    }
}
