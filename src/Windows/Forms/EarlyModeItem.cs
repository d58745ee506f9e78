/*
 * Pairs a ToolSoundEarlyMode value with display text for a list entry; ToString returns only that
 * text, so a ComboBox shows the text while EarlyMode keeps the value.
 */
namespace BraraTia.SoundMaker.Windows.Forms
{
    public class EarlyModeItem
    {
        private MELRATRO.ProtocolSound.ToolSoundEarlyMode _earlyMode;
        private string _text = "";

        public EarlyModeItem(MELRATRO.ProtocolSound.ToolSoundEarlyMode earlyMode,
            string text)
        {
            _earlyMode = earlyMode;
            _text = text;
        }

        public MELRATRO.ProtocolSound.ToolSoundEarlyMode EarlyMode
        {
            get { return _earlyMode; }
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
