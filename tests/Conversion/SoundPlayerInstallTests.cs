/*
 * Starts the whole program through StartTests.RunProgram on an empty project and checks what
 * conversion installs and how the sound player scripts are launched. Each Set*Step method runs as
 * RunProgram's setup. It reads the named values passed to RunProgram back from AppDomain data and
 * stores under "step" a function of the application and main window. That function returns true
 * once its check is met. The constructor builds the LORVELIN_ROOT tree with the install folder
 * under DiscRoot, an output folder beside the project and a project with no sound sets. Dispose
 * restores both root variables and deletes everything.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundMaker.Commands;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Preview.MCS;
using BraraTia.SoundMaker.Tests.Start;
using BraraTia.SoundMaker.Windows.Forms;
using SoundPlayerStandIn;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Conversion
{
    /// <summary>
    /// The converted archive installed for the sound player, in the started program (see
    /// <see cref="StartTests.RunProgram"/>), with LORVELIN_ROOT at a folder of the test's own.
    /// </summary>
    public class SoundPlayerInstallTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string _root;
        private readonly string _install;
        /// <summary>
        /// Both variables are captured before any test changes them, so Dispose can restore them
        /// even though only the shutdown test sets CAFE_ROOT.
        /// </summary>
        private readonly string _lorvelinRoot = Environment.GetEnvironmentVariable("LORVELIN_ROOT");
        private readonly string _cafeRoot = Environment.GetEnvironmentVariable("CAFE_ROOT");

        public SoundPlayerInstallTests()
        {
            _root = Path.Combine(_folder, "root");
            _install = Path.Combine(_root, "DiscRoot", "SoundPlayer", "snd", "SoundMakerTemporary");
            Directory.CreateDirectory(_install);
            Directory.CreateDirectory(Path.Combine(_folder, "output"));
            File.WriteAllText(Path.Combine(_folder, "p.fspj"),
                "<SoundProjectFile DocumentType=\"LORVELIN SoundProject Document 1.4.0.0\"><Body><SoundProject><SoundSets /></SoundProject></Body></SoundProjectFile>");
            Environment.SetEnvironmentVariable("LORVELIN_ROOT", _root);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("LORVELIN_ROOT", _lorvelinRoot);
            Environment.SetEnvironmentVariable("CAFE_ROOT", _cafeRoot);
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void ConvertingMirrorsOnlyArchivesStreamsAndAacIntoTheInstallFolderAsTempBfsar()
        {
            // Only the AAC file may be copied from the output folder; the text file must not be,
            // and the stale stream must be removed from the install folder.
            File.WriteAllText(Path.Combine(_folder, "output", "a.aac"), "aac");
            File.WriteAllText(Path.Combine(_folder, "output", "a.txt"), "text");
            File.WriteAllText(Path.Combine(_install, "stale.bfstm"), "stale");

            StartTests.RunProgram(new[] { Path.Combine(_folder, "p.fspj") }, SetConvertStep, ("install", _install));

            // The install folder must end up holding exactly these two files.
            Assert.Equal(new[] { "a.aac", "temp.bfsar" }, Directory.GetFiles(_install).Select(Path.GetFileName).OrderBy(name => name));
        }

        private static void SetConvertStep()
        {
            string install = (string)AppDomain.CurrentDomain.GetData("install");
            // The step is called again until the archive appears, so this flag makes sure Convert
            // is issued only once.
            bool converting = false;
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                if (!converting)
                {
                    converting = true;
                    Assert.True(app.ExecuteCommand(ProjectCommands.Convert));
                }
                return File.Exists(Path.Combine(install, "temp.bfsar"));
            }));
        }

        [Fact]
        public void RunningThePCPlayerStartsItOnTheSixPortsAndOnceConnectedAConversionSendsTheArchive()
        {
            string winRun = Path.Combine(_root, "Tool", "SoundPlayer", "WinRun.bat");
            Directory.CreateDirectory(Path.GetDirectoryName(winRun));
            // The script writes its arguments to ports.txt relative to its working directory, and
            // the assertion reads that file from Tool/SoundPlayer, so the program must start it
            // there. chmod makes it runnable as a shell script.
            File.WriteAllText(winRun, "#!/bin/sh\necho $* > ports.txt\n");
            Process.Start("chmod", "+x " + winRun).WaitForExit();
            Player player = new Player(new int[6], true);
            // The joined ports, in order, are the exact text the script must have received.
            string ports = string.Join(" ", player.Ports);

            StartTests.RunProgram(new[] { Path.Combine(_folder, "p.fspj") }, SetRunStep, ("ports", player.Ports), ("ran", Path.Combine(_root, "Tool", "SoundPlayer", "ports.txt")));
            player.Stop();

            Assert.Equal(ports, File.ReadAllText(Path.Combine(_root, "Tool", "SoundPlayer", "ports.txt")).Trim());
            // The player receives the archive path relative to DiscRoot, that is, the install
            // folder without the root part.
            Assert.Equal(Path.Combine("SoundPlayer", "snd", "SoundMakerTemporary", "temp.bfsar"), player.ArchivePath);
        }

        private static void SetRunStep()
        {
            int[] ports = (int[])AppDomain.CurrentDomain.GetData("ports");
            string ran = (string)AppDomain.CurrentDomain.GetData("ran");
            // Phases: 0 starts the player, 1 waits for the script and connects, 2 waits for the
            // connection and converts, and the last phase waits for the archive to be sent.
            int phase = 0;
            bool sent = false;
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                switch (phase)
                {
                    case 0:
                        phase = 1;
                        StartTests.SetOptionPorts(app, ports);
                        MCSSound.Instance.SoundArchiveSending += delegate { sent = true; };
                        // Polls every 100 ms for open message boxes and answers them with OK; the
                        // timer disposes itself once it has found one.
                        Timer answer = new Timer { Interval = 100, Enabled = true };
                        answer.Tick += delegate
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToArray())
                            {
                                answer.Dispose();
                                box.DialogResult = DialogResult.OK;
                            }
                        };
                        Assert.True(app.ExecuteCommand(PreviewCafeCommands.RunPCSoundPlayer));
                        return false;
                    case 1:
                        if (!File.Exists(ran))
                        {
                            return false;
                        }
                        phase = 2;
                        // Picks the second connect target before connecting.
                        StartTests.Field<ToolStripComboBox>(window, "cmb_ConnectTarget").SelectedIndex = 1;
                        Assert.True(app.ExecuteCommand(PreviewCafeCommands.ConnectToPCViewer));
                        return false;
                    case 2:
                        if (!MCSSound.Instance.IsConnected)
                        {
                            return false;
                        }
                        phase = 3;
                        Assert.True(app.ExecuteCommand(ProjectCommands.Convert));
                        return false;
                    default:
                        // Ends only after the archive was sent and the program's dialog field,
                        // read by reflection under this name, is empty again.
                        return sent && StartTests.Field<object>(app, "_communiatingDialog") == null;
                }
            }));
        }

        [Fact]
        public void ShuttingDownTheSoundPlayerUnderARootWithASpaceGivesTheStopScriptAsOneArgument()
        {
            string root = Path.Combine(_folder, "tool root");
            string nwEnv = Path.Combine(root, "Tool", "Scripts", "nwEnv.bat");
            Directory.CreateDirectory(Path.GetDirectoryName(nwEnv));
            // The script records how many arguments it got in a file under the root. That path is
            // single-quoted because the root contains a space.
            File.WriteAllText(nwEnv, "#!/bin/sh\necho $# > '" + Path.Combine(root, "count.txt") + "'\n");
            Process.Start("chmod", "+x \"" + nwEnv + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("LORVELIN_ROOT", root);
            Environment.SetEnvironmentVariable("CAFE_ROOT", root);

            StartTests.RunProgram(new[] { Path.Combine(_folder, "p.fspj") }, SetShutdownStep);

            // A count of 1 means the path with the space reached nwEnv.bat as one argument instead
            // of being split.
            Assert.Equal("1", File.ReadAllText(Path.Combine(root, "count.txt")).Trim());
        }

        private static void SetShutdownStep()
        {
            // The step returns the command's result, so the run ends after the first call if the
            // command succeeds.
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) => app.ExecuteCommand(PreviewCafeCommands.ShutdownSoundPlayer)));
        }
    }
}
