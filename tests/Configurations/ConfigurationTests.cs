/*
 * Round-trip tests for the project, preset, bookmark and list-column configuration classes. Each
 * test fills a fresh configuration, saves it, loads it into a second new instance and compares the
 * values. The constructor points the static ConfigurationBase.UserDirectoryPath at a new temporary
 * folder, so the user-level files (bookmarks, list columns) are written there. Dispose puts back
 * the previous path and deletes the folder. xUnit builds a new instance for every test, so every
 * test starts with an empty folder.
 */
using System;
using System.IO;
using BraraTia.SoundMaker.Configurations;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Configurations.Schemas;
using BraraTia.SoundMaker.Framework.Configurations.Schemas;
using BraraTia.SoundMaker.Framework.ObjectModel;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Configurations
{
    public class ConfigurationTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Read before the constructor replaces it, so Dispose can restore the value from before
        /// this test.
        /// </summary>
        private readonly string userFolder = ConfigurationBase.UserDirectoryPath;

        public ConfigurationTests()
        {
            Directory.CreateDirectory(folder);
            ConfigurationBase.UserDirectoryPath = folder;
        }

        public void Dispose()
        {
            ConfigurationBase.UserDirectoryPath = userFolder;
            // The recursive delete also removes every file the test saved.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ProjectConfigurationSurvivesASaveAndALoad()
        {
            // The project file itself is never created; only the configuration path derived from
            // it is used.
            string path = SoundProjectConfiguration.GetFilePath(Path.Combine(folder, "Project.fspj"));
            SoundProjectConfigurationCafe configuration = new SoundProjectConfigurationCafe();
            // No file exists yet, so Load fails and the instance keeps its defaults, which the
            // next line checks.
            Assert.False(configuration.Load(path));
            Assert.Equal(500, configuration.PreviewCafe.SequenceVariable.SequenceVariableAutoSyncInterval);
            configuration.PreviewCafe.System.DrcOutputMode = XmlPreviewOutputMode.Surround;
            configuration.PreviewCafe.SequenceVariable.SequenceVariableAutoSyncInterval = 100;
            configuration.PreviewCafe.OutputWaveFile.SamplingRate = XmlOutputWaveFileSamplingRate.k48KHz;
            // The dictionary key matches the entry's Name; the loaded copy is looked up by that
            // key.
            configuration.Uris.Add("PreviewOutputWaveFile", new XmlUri { Name = "PreviewOutputWaveFile", Value = "/out" });
            // Save takes no path, so it must write where the failed Load looked, or the load below
            // would fail.
            configuration.Save();

            SoundProjectConfigurationCafe loaded = new SoundProjectConfigurationCafe();
            Assert.True(loaded.Load(path));
            Assert.Equal(XmlPreviewOutputMode.Surround, loaded.PreviewCafe.System.DrcOutputMode);
            Assert.Equal(100, loaded.PreviewCafe.SequenceVariable.SequenceVariableAutoSyncInterval);
            Assert.Equal(XmlOutputWaveFileSamplingRate.k48KHz, loaded.PreviewCafe.OutputWaveFile.SamplingRate);
            Assert.Equal("/out", loaded.Uris["PreviewOutputWaveFile"].Value);
            // The test never adds this column, so it has to come from the default lists that were
            // saved or loaded.
            Assert.Contains(loaded.Lists.List, list => Array.Exists(list.Column, column => column.Name == "Sends/AuxCSend"));
        }

        [Fact]
        public void PresetsWithMultichannelEffectsSurviveASaveAndALoadAndEmptyOnesAreDropped()
        {
            string path = Path.Combine(folder, "Project.fspj.presets");
            PresetConfigurationCafe configuration = new PresetConfigurationCafe();
            Assert.False(configuration.Load(path));
            configuration.Effects.Add(new XmlEffectData
            {
                Name = "Hall",
                Effects = new XmlEffects { Items = new XmlEffect[] { new XmlMultiChannelDelay { Delay = 200, Index = 1 }, new XmlReverbHi() } },
            });
            // A preset whose effect list is empty; the assertion after loading requires it to be
            // gone.
            configuration.Effects.Add(new XmlEffectData { Name = "Empty", Effects = new XmlEffects { Items = new XmlEffect[0] } });
            configuration.Save();

            PresetConfigurationCafe loaded = new PresetConfigurationCafe();
            Assert.True(loaded.Load(path));
            Assert.False(loaded.Effects.Contains("Empty"));
            // Item order must survive the round trip: the delay is still first and the reverb
            // second.
            XmlMultiChannelDelay delay = Assert.IsType<XmlMultiChannelDelay>(loaded.Effects["Hall"].Effects.Items[0]);
            Assert.Equal(200f, delay.Delay);
            Assert.Equal(1, delay.Index);
            Assert.IsType<XmlReverbHi>(loaded.Effects["Hall"].Effects.Items[1]);
        }

        [Fact]
        public void AMissingOrBrokenPresetFileFailsToLoadAndLeavesNoPresets()
        {
            string path = Path.Combine(folder, "Project.fspj.presets");
            PresetConfigurationCafe configuration = new PresetConfigurationCafe();
            // This preset exists before the load, so the assertion below shows that a failed load
            // also clears presets already held.
            configuration.Effects.Add(new XmlEffectData { Name = "Old", Effects = new XmlEffects { Items = new XmlEffect[] { new XmlNoEffect() } } });
            Assert.False(configuration.Load(path));
            Assert.Empty(configuration.Effects);

            // Truncated XML: Load has to report failure rather than throw.
            File.WriteAllText(path, "<PresetConfigurationCafe Platform=\"Cafe\"><Preset");
            Assert.False(configuration.Load(path));
        }

        [Fact]
        public void BookmarksAndPresetListColumnsSurviveASaveAndALoad()
        {
            BookmarkConfigurationCafe bookmarks = new BookmarkConfigurationCafe();
            PresetListColumnsConfigurationCafe columns = new PresetListColumnsConfigurationCafe();
            // These Load calls take no path and read from the user directory, which is still
            // empty.
            Assert.False(bookmarks.Load());
            Assert.False(columns.Load());
            bookmarks.Bookmarks.Add(new XmlBookmark { Name = "Jump", Target = "SoundSet1/SE_JUMP" });
            columns.Presets.Add(new XmlListColumnsPreset { Name = "Short", ListName = "WaveSound", Column = new[] { new XmlListColumn { Name = "Volume", Length = 40 } } });
            bookmarks.Save();
            columns.Save();

            BookmarkConfigurationCafe loadedBookmarks = new BookmarkConfigurationCafe();
            PresetListColumnsConfigurationCafe loadedColumns = new PresetListColumnsConfigurationCafe();
            Assert.True(loadedBookmarks.Load());
            Assert.True(loadedColumns.Load());
            Assert.Equal("SoundSet1/SE_JUMP", loadedBookmarks.Bookmarks[0].Target);
            Assert.Equal(40, loadedColumns.Presets[0].Column[0].Length);
        }
    }
}
