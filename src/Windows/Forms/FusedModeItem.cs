/*
 * Pairs a fused mode value with its display text. ToString returns that text, so list controls
 * such as combo boxes display the label while callers read FusedMode from the selected item.
 */
using System.Windows.Forms;
using BraraTia.SoundMaker.Windows.Forms;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public class FusedModeItem
    {
        private ToolSoundFusedMode _fusedMode;
        /// <summary>
        /// Starts as an empty string but is overwritten by the constructor, which can store null.
        /// </summary>
        private string _text = "";

        public FusedModeItem(ToolSoundFusedMode fusedMode,
                             string text)
        {
            _fusedMode = fusedMode;
            _text = text;
        }

        public ToolSoundFusedMode FusedMode
        {
            get
            {
                return _fusedMode;
            }
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
