using System.Windows.Forms;
using BraraTia.SoundFoundation.Commands;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Commands
{
    public class KeyBindingManagerTests
    {
        [Fact]
        public void AddingAShortcutAgainRebindsItToTheNewCommand()
        {
            Command connect = new Command("Preview.ConnectToViewer", "Connect");
            Command disconnect = new Command("Preview.DisconnectFromViewer", "Disconnect");
            KeyBindingManager bindings = new KeyBindingManager();
            KeyStroke key = "Shift+F6".ParseKey().ToKeyStroke();

            bindings.Add(KeyStroke.NullKeyStroke, key, connect);
            bindings.Add(KeyStroke.NullKeyStroke, key, disconnect);

            Assert.Same(disconnect, bindings.Find(KeyStroke.NullKeyStroke, new KeyStroke(Keys.Shift | Keys.F6)));
        }
    }
}
