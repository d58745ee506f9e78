/*
 * Pairs a ToolSoundLateMode value with display text for a list entry; ToString returns only that
 * text, so a ComboBox shows the text while LateMode keeps the value.
 */
namespace BraraTia.SoundMaker.Windows.Forms
{
    public class LateModeItem
    {
        private MELRATRO.ProtocolSound.ToolSoundLateMode _lateMode;
        private string _text = "";

        public LateModeItem(MELRATRO.ProtocolSound.ToolSoundLateMode lateMode,
            string text)
        {
            _lateMode = lateMode;
            _text = text;
        }

        public MELRATRO.ProtocolSound.ToolSoundLateMode LateMode
        {
            get { return _lateMode; }
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
