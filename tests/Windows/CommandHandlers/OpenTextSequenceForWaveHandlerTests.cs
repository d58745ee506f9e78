/*
 * Runs the handler that opens a wave sound's text sequence in an external editor, directly rather
 * than in the started program. A TestApplication becomes ApplicationBase.Instance, and its options
 * name a shell script as the editor. The script writes its arguments to a file, which the test
 * reads to check the file path and line that were passed. Parameters supplies the handler's target
 * service and component, and the previous instance and user folder are restored at the end.
 */
using System;
using System.IO;
using System.Threading;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Configurations;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.ObjectModel;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Windows.Forms.CommandHandlers;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Windows.CommandHandlers
{
    public class OpenTextSequenceForWaveHandlerTests
    {
        [Fact]
        public void TheTextSequenceOfAWaveOpensInTheEditorAtItsLabel()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string userFolder = ConfigurationBase.UserDirectoryPath;
            ConfigurationBase.UserDirectoryPath = folder;
            ApplicationBase previous = ApplicationBase.Instance;
            TestApplication application = new TestApplication();
            File.WriteAllText(Path.Combine(folder, "seq.txt"), "; text\n\nJINGLE:\n  cn4 100, 48\n");
            string editor = Path.Combine(folder, "editor.sh");
            // printf '%s' "$*" writes all arguments joined by single spaces and no newline, so the
            // args file can be compared exactly.
            File.WriteAllText(editor, "#!/bin/sh\nprintf '%s' \"$*\" > \"" + Path.Combine(folder, "args") + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + editor + "\"").WaitForExit();
            application.AppConfiguration.Options.Application.General.EditorUseEditor = true;
            application.AppConfiguration.Options.Application.General.EditorCommand = editor;
            // $(file) and $(line) are expected to expand to the sequence file's full path and the
            // label's line, giving "<folder>/seq.txt 3".
            application.AppConfiguration.Options.Application.General.EditorArguments = "$(file) $(line)";
            WaveSound sound = new WaveSound() { Name = "JINGLE", FilePath = Path.Combine(folder, "jingle.wav") };
            sound.Parameters.GetValue("Comment7").Value = "seq.txt | 0 | 12";

            Assert.True(new OpenTextSequenceForWaveHandler(new Parameters(application.ProjectService, sound)).Execute(PreviewCommands.OpenTextSequenceForWave));

            string args = Path.Combine(folder, "args");
            // The editor runs as a separate process, so the test waits up to 50 × 100 ms = 5 s for
            // its output file.
            for (int i = 0; i < 50 && !File.Exists(args); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal(Path.Combine(folder, "seq.txt") + " 3", File.ReadAllText(args));
            ConfigurationBase.UserDirectoryPath = userFolder;
            // Restores through reflection the application that was ApplicationBase.Instance before
            // this test created its own.
            typeof(ApplicationBase).GetProperty("Instance").SetValue(null, previous);
            Directory.Delete(folder, true);
        }

        private class Parameters : IQueryCommandParameter
        {
            private readonly SoundProjectService service;
            private readonly Component[] components;

            public Parameters(SoundProjectService service, params Component[] components)
            {
                this.service = service;
                this.components = components;
            }

            public object GetParameter(string parameterName)
            {
                // Any name other than "TargetComponentService" gets the component array, so the
                // handler sees the one wave sound as its target.
                return parameterName == "TargetComponentService" ? (object)this.service : this.components;
            }
        }

        private class TestApplication : FormsApplication
        {
            /// <summary>
            /// ApplicationAssembly is the assembly of AppConfigurationCafe, and the overrides below
            /// supply the Cafe configuration types.
            /// </summary>
            public TestApplication()
                : base(new ApplicationTraits() { ApplicationAssembly = typeof(AppConfigurationCafe).Assembly })
            {
            }

            protected override AppConfiguration CreateAppConfiguration()
            {
                return new AppConfigurationCafe();
            }

            protected override SoundProjectConfiguration CreateProjectConfiguration()
            {
                return new SoundProjectConfigurationCafe();
            }

            protected override PresetListColumnsConfiguration CreatePresetListColumnsConfiguration()
            {
                return new PresetListColumnsConfigurationCafe();
            }

            protected override BookmarkConfiguration CreateBookmarkConfiguration()
            {
                return new BookmarkConfigurationCafe();
            }
        }
    }
}
