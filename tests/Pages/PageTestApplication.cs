using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Windows;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Windows.Forms;

namespace BraraTia.SoundMaker.Tests.Pages
{
    /// <summary>
    /// The application as Run sets it up before its message loop: commands, bindings and the main
    /// window with its tool pages.
    /// </summary>
    internal static class PageTestApplication
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        internal static FormsApplicationCafe Start()
        {
            FormsApplicationCafe application = FormsApplicationCafe.Instance;
            if (application.UIService != null)
            {
                return application;
            }

            Type forms = typeof(FormsApplication);
            IEnumerable<Command> commands = ((IEnumerable<Command>)forms.GetProperty("FrameworkCommands", Flags).GetValue(null))
                .Concat((IEnumerable<Command>)forms.GetProperty("ExtendedCommands", Flags).GetValue(application));
            forms.GetProperty("CommandService").SetValue(application, new CommandService(commands));
            forms.GetMethod("InitializeCommandBindings", Flags).Invoke(application, null);
            typeof(ApplicationBase).GetProperty("UIService").SetValue(application, forms.GetMethod("CreateService", Flags).Invoke(application, new object[] { typeof(UIServiceBase) }));
            application.UIService.Initialize();
            application.UIService.MainWindow.Show();
            return application;
        }
    }
}
