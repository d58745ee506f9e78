/*
 * Mirrors the main window's first target component into a SoundParameterPanel on each idle pass,
 * unless this panel holds focus. When a cell edit ends, it asks the active SoundSetPanel to
 * refresh its list texts. Key presses in the grid go to the active page's panel if that panel
 * implements IParameterPanelKeyPreviewListener. The constructor subscribes to the static
 * Application.Idle event and Dispose unsubscribes, so the panel has to be disposed to stop
 * following the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Shows the parameters of the item selected in the focused panel of the main window, shows
    /// an edit in the active sound set panel's lists, and passes the keys pressed in it to the
    /// active document panel.
    /// </summary>
    public class ParameterPanel : UserControl
    {
        /// <summary>
        /// Creates the panel, following the main window's selection while the application idles.
        /// </summary>
        public ParameterPanel()
        {
            this.SoundParameterPanel = new SoundParameterPanel() { Dock = DockStyle.Fill };
            // KeyDown and KeyUp share PreviewKey; the flag picks which listener method gets the
            // event.
            this.SoundParameterPanel.KeyDown += delegate(object sender, KeyEventArgs e) { this.PreviewKey(e, true); };
            this.SoundParameterPanel.KeyUp += delegate(object sender, KeyEventArgs e) { this.PreviewKey(e, false); };
            this.SoundParameterPanel.CellEndEdit += delegate { this.UpdateActiveSoundSetPanel(); };
            this.Controls.Add(this.SoundParameterPanel);
            // Application.Idle is static, so this handler keeps the panel reachable until Dispose
            // removes it.
            Application.Idle += this.OnIdle;
        }

        /// <summary>Gets the list of the parameters.</summary>
        public SoundParameterPanel SoundParameterPanel { get; private set; }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Without this, the static event would go on calling OnIdle on a disposed control.
                Application.Idle -= this.OnIdle;
            }
            base.Dispose(disposing);
        }

        private void OnIdle(object sender, EventArgs e)
        {
            MainWindow mainWindow = FormsApplication.Instance == null ? null : FormsApplication.Instance.UIService.MainWindow;
            // While the panel has focus its target stays fixed, so an edit in progress is not
            // swapped out.
            if (mainWindow == null || this.ContainsFocus)
            {
                return;
            }
            IEnumerable<Component> components = ((IQueryCommandParameter)mainWindow).GetParameter("TargetComponents") as IEnumerable<Component>;
            // Only the first component is shown; a null or empty result leaves the current target
            // as it is.
            Component component = components == null ? null : components.FirstOrDefault();
            // Checking first avoids reassigning the same target on every idle pass.
            if (component != null && component != this.SoundParameterPanel.Target)
            {
                this.SoundParameterPanel.Target = component;
            }
        }

        private void UpdateActiveSoundSetPanel()
        {
            MainWindow mainWindow = FormsApplication.Instance.UIService.MainWindow;
            SoundSetPanel panel = mainWindow.ActivePage == null ? null : mainWindow.ActivePage.Panel as SoundSetPanel;
            if (panel != null)
            {
                panel.UpdateListTexts();
            }
        }

        private void PreviewKey(KeyEventArgs e, bool down)
        {
            MainWindow mainWindow = FormsApplication.Instance.UIService.MainWindow;
            // Keys reach only an active page whose panel implements the listener interface;
            // otherwise they are dropped.
            IParameterPanelKeyPreviewListener listener = mainWindow.ActivePage == null ? null : mainWindow.ActivePage.Panel as IParameterPanelKeyPreviewListener;
            if (listener != null)
            {
                if (down)
                {
                    listener.KeyDown(e);
                }
                else
                {
                    listener.KeyUp(e);
                }
            }
        }
    }
}
