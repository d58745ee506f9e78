/*
 * Shows a message while it waits for a reply. When the form first appears it sends an echo packet.
 * A timer then polls that packet's ReadFlag and closes the form once the flag is set. If Send
 * returns null, the form closes at once and the timer never starts. The Cancel button also closes
 * it.
 */
using System;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Presentation.Resources;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Resources;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public partial class CommunicatingDialogCafe : Form
    {
        private EchoSoundPacket packet;

        public CommunicatingDialogCafe()
        {
            InitializeComponent();
        }

        public string Message
        {
            set
            {
                MessageLabel.Text = value;
            }
        }

        private void CommunicatingDialog_Shown(object sender, EventArgs e)
        {
            packet = EchoSoundPacket.Send();
            if (packet != null)
            {
                ReplyTimer.Start();
            }
            else
            {
                this.Close();
            }
        }

        private void ReplyTimer_Tick(object sender, EventArgs e)
        {
            // Only runs once the timer has started, and the timer starts only after a non-null
            // packet was sent.
            if (packet.ReadFlag)
            {
                this.Close();
            }
        }
    }
}
