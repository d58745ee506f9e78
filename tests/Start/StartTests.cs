/*
 * Starts the program in an application domain of its own for each test and drives it from inside
 * through a step function. RunProgram stores the test's inputs as domain data. It then runs the
 * test's setStep callback in the new domain, which stores a "step" delegate there, and then
 * CloseAfterStep, which arms a timer, before running the program's Main. The timer calls the step
 * on the window's thread until the step returns true or throws, then closes the main window.
 * RunProgram finally checks the "failure" and "closed" values left in the domain. Field and
 * SetOptionPorts are shared with the other test classes that call RunProgram.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Commands;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.ObjectModel;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Preview.MCS;
using BraraTia.SoundMaker.Windows.Forms;
using SoundPlayerStandIn;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Start
{
    /// <summary>
    /// The program as its users start it: Program.Main runs in an application domain of its own
    /// (so that the program is its entry assembly), until its main window is closed.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Keys of window.ToolPages that the first test checks: each page must be hosted on the
        /// main window exactly when it is DockVisible.
        /// </summary>
        private static readonly string[] ToolPageNames = { "PreviewPlayer", "PreviewBank", "PreviewPlayerParameter", "SequenceVariable", "Effect", "InGame" };

        /// <summary>
        /// Runs the program with <paramref name="args"/>; once its main window shows, the domain's
        /// "step" is called every 100 ms on the window's thread until it returns true, then the
        /// window is closed. Data passes to and from the domain by its SetData/GetData.
        /// </summary>
        internal static AppDomain RunProgram(string[] args, CrossAppDomainDelegate setStep, params (string, object)[] data)
        {
            // The program executable is the assembly that defines FormsApplicationCafe, and its
            // folder becomes the new domain's ApplicationBase, so assemblies are resolved from
            // beside it.
            string exe = typeof(FormsApplicationCafe).Assembly.Location;
            AppDomain domain = AppDomain.CreateDomain("program", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe) });
            // Each pair becomes domain data, so every value has to cross domains; the tests in
            // this document pass only strings and an int array.
            foreach ((string name, object value) in data)
            {
                domain.SetData(name, value);
            }
            // Order matters: setStep must store "step" before CloseAfterStep runs, because
            // CloseAfterStep reads it once at setup. Both must run before ExecuteAssembly, which
            // blocks until Main returns.
            domain.DoCallBack(setStep);
            domain.DoCallBack(CloseAfterStep);
            // DoCallBack and ExecuteAssembly run on this thread, so the Windows Forms timer armed
            // by CloseAfterStep ticks in the message loop that Main runs.
            domain.ExecuteAssembly(exe, args);
            // A failure recorded by the timer, including the 30-second time-out, shows up here as
            // its exception text. "closed" is set only by the main window's FormClosed handler.
            Assert.Null(domain.GetData("failure"));
            Assert.True((bool)domain.GetData("closed"));
            return domain;
        }

        /// <summary>
        /// Runs inside the program's domain before Main. It points
        /// ConfigurationBase.UserDirectoryPath at a fresh temporary folder, reads the step once,
        /// and arms the polling timer.
        /// </summary>
        private static void CloseAfterStep()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            ConfigurationBase.UserDirectoryPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var step = (Func<FormsApplicationCafe, MainWindowCafe, bool>)domain.GetData("step");
            // The 30-second limit is counted from setup, so it covers the program's start-up as
            // well as the step itself.
            DateTime limit = DateTime.Now.AddSeconds(30);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                FormsApplicationCafe app = FormsApplicationCafe.Instance;
                // Until the UI service and main window exist, window is null and a tick does
                // nothing but check the time limit.
                MainWindowCafe window = app.UIService == null ? null : app.UIService.MainWindow as MainWindowCafe;
                bool done;
                try
                {
                    // Asserting inside the try makes a time-out follow the same path as a failing
                    // step: its text is stored and the window is closed.
                    Assert.True(DateTime.Now < limit, "timed out");
                    // The step runs only once the window is visible. A false result leaves the
                    // timer running, so the step is called again 100 ms later; this is how steps
                    // wait for work that finishes after a command returns.
                    done = window != null && window.Visible && step(app, window);
                }
                catch (Exception e)
                {
                    domain.SetData("failure", e.ToString());
                    done = true;
                }
                if (done)
                {
                    timer.Stop();
                    // The handler is attached just before Close, so "closed" records that this
                    // close completed; the tests expect Main to return once the main window is
                    // closed.
                    window.FormClosed += delegate { domain.SetData("closed", true); };
                    window.Close();
                }
            };
            timer.Start();
        }

        /// <summary>The value of a private instance field of <paramref name="owner"/>.</summary>
        internal static T Field<T>(object owner, string name)
        {
            // Type.GetField on the runtime type does not return private fields declared on base
            // classes, and a name it cannot find makes GetValue be called on null, so the call
            // throws rather than returning a default.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Sets the six sound player ports of the options to those of a stand-in player.</summary>
        internal static void SetOptionPorts(FormsApplicationCafe app, int[] ports)
        {
            // Copies the first six entries of ports, so the array must hold at least six; the
            // connect test takes them from the Player's Ports.
            var soundPlayer = app.AppConfiguration.OptionsCafe.Application.SoundPlayer;
            soundPlayer.Port0 = ports[0];
            soundPlayer.Port1 = ports[1];
            soundPlayer.Port2 = ports[2];
            soundPlayer.Port3 = ports[3];
            soundPlayer.Port4 = ports[4];
            soundPlayer.Port5 = ports[5];
        }

        [Fact]
        public void TheProgramShowsItsDockVisibleToolPagesOpensTheProjectGivenAndCloses()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // A minimal project file with an empty SoundSets element. Its path is both the
            // program's only command-line argument and the expected ProjectFilePath.
            File.WriteAllText(Path.Combine(folder, "project.fspj"),
                "<SoundProjectFile DocumentType=\"LORVELIN SoundProject Document 1.4.0.0\"><Body><SoundProject><SoundSets /></SoundProject></Body></SoundProjectFile>");

            RunProgram(new[] { Path.Combine(folder, "project.fspj") }, SetProjectStep, ("project", Path.Combine(folder, "project.fspj")));
            Directory.Delete(folder, true);
        }

        private static void SetProjectStep()
        {
            // Read outside the lambda, which runs later on the timer. The path must equal what the
            // program received as its argument.
            string project = (string)AppDomain.CurrentDomain.GetData("project");
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                Assert.Equal(project, app.ProjectService.ProjectFilePath);
                foreach (string page in ToolPageNames)
                {
                    // FindForm gives the main window for a docked page and null for a page that is
                    // on no form, so the expected value is chosen from DockVisible.
                    Assert.Same(window.ToolPages[page].DockVisible ? window : null, window.ToolPages[page].FindForm());
                }
                return true;
            }));
        }

        [Fact]
        public void TheConnectCommandConnectsToTheStandInPlayer()
        {
            // The Player's ports are handed to the program through domain data, and the player is
            // stopped only after the program has closed.
            Player player = new Player(new int[6], true);
            RunProgram(new string[0], SetConnectStep, ("ports", player.Ports));
            player.Stop();
        }

        private static void SetConnectStep()
        {
            int[] ports = (int[])AppDomain.CurrentDomain.GetData("ports");
            bool asked = false;
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                // First tick only: point the options at the player, choose connect target index 1,
                // and run the connect command. Setting asked keeps later ticks from repeating
                // this.
                if (!asked)
                {
                    SetOptionPorts(app, ports);
                    Field<ToolStripComboBox>(window, "cmb_ConnectTarget").SelectedIndex = 1;
                    asked = app.ExecuteCommand(PreviewCafeCommands.ConnectToPCViewer);
                    Assert.True(asked);
                }
                // Later ticks return false until MCSSound reports a connection and the disconnect
                // button is enabled.
                if (!MCSSound.Instance.IsConnected || !Field<ToolStripButton>(window, "tsb_DisconnectFromPCViewer").Enabled)
                {
                    return false;
                }
                // While connected, the target combo box must be disabled. The step then
                // disconnects, so the program closes without a live connection.
                Assert.False(Field<ToolStripComboBox>(window, "cmb_ConnectTarget").Enabled);
                Assert.True(app.ExecuteCommand(PreviewCafeCommands.DisconnectFromPCViewer));
                return true;
            }));
        }

        [Fact]
        public void ABankOpenedHasItsInterpolationNoneTurnedIntoLinearAndIsMarkedDirty()
        {
            RunProgram(new string[0], SetBankStep);
        }

        private static void SetBankStep()
        {
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                // Builds a bank with one instrument, key region and velocity region whose
                // interpolation is None, saves it to a temporary .fbnk, then opens it through
                // BankServices.
                BankDocument bank = new BankDocument(BankDocumentFactoryCafe.DocumentTypeName);
                bank.Resource = new FileResource(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".fbnk"));
                bank.Bank.Children.Add(new Instrument());
                bank.Bank.Children[0].Children.Add(new KeyRegion());
                bank.Bank.Children[0].Children[0].Children.Add(new VelocityRegion() { InterpolationType = InterpolationType.None });
                app.DocumentService.SaveDocument(bank);

                BankService opened = app.BankServices.OpenItem(bank.Resource.Key).Target;
                // Opening is expected to turn None into Linear and to mark the opened document
                // Dirty.
                Assert.Equal(InterpolationType.Linear, ((VelocityRegion)opened.Bank.Children[0].Children[0].Children[0]).InterpolationType);
                Assert.True(opened.BankDocument.Dirty);
                // The bank file lies in no folder that the test removes, so it is deleted inside
                // the step.
                File.Delete(bank.Resource.Key);
                return true;
            }));
        }

        [Fact]
        public void AViewCommandShowsItsToolPage()
        {
            RunProgram(new string[0], SetViewStep);
        }

        private static void SetViewStep()
        {
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                Control page = window.ToolPages["Effect"];
                // The Effect page starts on no form, and ShowEffectWindow must dock it into the
                // main window and make it visible.
                Assert.Null(page.FindForm());
                Assert.True(app.ExecuteCommand(ViewCommands.ShowEffectWindow));
                Assert.Same(window, page.FindForm());
                Assert.True(page.Visible);
                return true;
            }));
        }

        [Fact]
        public void TheHelpCommandsStartTheHelpViewerOnTheHelpFiles()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string help = Path.Combine(root, "SoundMaker.chm");
            string viewerHelp = Path.Combine(root, "documents", "Viewer", "Viewer.chm");
            Directory.CreateDirectory(Path.GetDirectoryName(viewerHelp));
            foreach (string file in new[] { help, viewerHelp })
            {
                // Each .chm is a shell script that writes its own path ($0) into a .shown file
                // beside it, so starting a help file leaves a record of which path was started.
                // chmod makes each script executable.
                File.WriteAllText(file, "#!/bin/sh\necho \"$0\" > \"" + file + ".shown\"\n");
                Process.Start("chmod", "+x " + file).WaitForExit();
            }
            // The variable is saved, then pointed at the temporary root, under which the viewer
            // help sits at documents/Viewer. Environment variables belong to the process, so the
            // program's domain sees the new value.
            string lorvelinRoot = Environment.GetEnvironmentVariable("LORVELIN_ROOT");
            Environment.SetEnvironmentVariable("LORVELIN_ROOT", root);

            RunProgram(new string[0], SetHelpStep, ("help", help), ("viewerHelp", viewerHelp));
            // Restored once the program has closed, before any assert can throw.
            Environment.SetEnvironmentVariable("LORVELIN_ROOT", lorvelinRoot);

            Assert.Equal(help, File.ReadAllText(help + ".shown").Trim());
            // Backslashes are turned into slashes before comparing, so the check passes whichever
            // separator the program builds the viewer help path with.
            Assert.Equal(viewerHelp, File.ReadAllText(viewerHelp + ".shown").Trim().Replace('\\', '/'));
            Directory.Delete(root, true);
        }

        private static void SetHelpStep()
        {
            string help = (string)AppDomain.CurrentDomain.GetData("help");
            string viewerHelp = (string)AppDomain.CurrentDomain.GetData("viewerHelp");
            bool asked = false;
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                if (!asked)
                {
                    asked = true;
                    // The help file is beside the executable, which under the test runner is the runner.
                    typeof(FormsApplication).GetProperty("HelpFilePath").SetValue(app, help);
                    Assert.True(app.ExecuteCommand(HelpCommands.ShowHelp));
                    Assert.True(app.ExecuteCommand(HelpCommands.ShowViewerHelp));
                }
                // The scripts run as separate processes, so the step keeps polling until both
                // .shown files exist, or until the time limit fails the test.
                return File.Exists(help + ".shown") && File.Exists(viewerHelp + ".shown");
            }));
        }
    }
}
