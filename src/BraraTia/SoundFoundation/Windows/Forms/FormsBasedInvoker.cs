using System;
using System.Windows.Forms;

namespace BraraTia.SoundFoundation.Windows.Forms
{
    /// <summary>
    /// Runs code on the thread that owns a control: the given one, or one made on the creating
    /// thread when none is given.
    /// </summary>
    public class FormsBasedInvoker
    {
        private readonly Control control;

        /// <summary>
        /// Creates the invoker for <paramref name="control"/>, or for the creating thread when it
        /// is null.
        /// </summary>
        public FormsBasedInvoker(Control control)
        {
            if (control == null)
            {
                control = new Control();
                control.CreateControl();
            }
            this.control = control;
        }

        /// <summary>
        /// Runs <paramref name="action"/> at once on the owning thread, or queues it there from
        /// any other thread.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
