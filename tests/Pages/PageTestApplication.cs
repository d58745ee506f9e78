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
        private static FormsApplicationCafe application;

        internal static FormsApplicationCafe Start()
        {
            if (application == null)
            {
                application = FormsApplicationCafe.Instance;
                System.Type forms = typeof(FormsApplication);
                IEnumerable<Command> commands = ((IEnumerable<Command>)forms.GetProperty("FrameworkCommands", Flags).GetValue(null))
                    .Concat((IEnumerable<Command>)forms.GetProperty("ExtendedCommands", Flags).GetValue(application));
                forms.GetProperty("CommandService").SetValue(application, new CommandService(commands));
                forms.GetMethod("InitializeCommandBindings", Flags).Invoke(application, null);
                object service = forms.GetMethod("CreateService", Flags).Invoke(application, new object[] { typeof(UIServiceBase) });
                typeof(ApplicationBase).GetProperty("UIService").SetValue(application, service);
                application.UIService.Initialize();
            }

            // Other tests make applications of their own; this one is made current again.
            typeof(ApplicationBase).GetProperty("Instance").SetValue(null, application);
            return application;
        }
    }
}
