using System;
using System.Windows.Forms;

namespace BraraTia.SoundFoundation.Windows.Forms
{
    /// <summary>
    /// The base of the tool's user controls.
    /// </summary>
    public class NUserControl : UserControl
    {
        private const int WM_MOUSEACTIVATE = 0x0021;

        /// <summary>
        /// A mouse press on a child passes WM_MOUSEACTIVATE to the control, as Windows does and Mono
        /// does not; a control that takes the focus on it is then made active (raising Enter), which
        /// Mono's Focus does not do.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            this.PassMouseActivate(e.Control);
        }

        private void PassMouseActivate(Control control)
        {
            control.MouseDown += delegate
            {
                Message message = Message.Create(this.Handle, WM_MOUSEACTIVATE, this.Handle, IntPtr.Zero);
                this.WndProc(ref message);
                if (this.Focused)
                {
                    this.Select();
                }
            };
            control.ControlAdded += (sender, e) => this.PassMouseActivate(e.Control);
            foreach (Control child in control.Controls)
            {
                this.PassMouseActivate(child);
            }
        }
    }
}
