using System;
using System.Windows.Forms;

namespace BraraTia.SoundFoundation.Commands
{
    /// <summary>
    /// One key with its modifiers, as a command's shortcut is made of.
    /// </summary>
    public struct KeyStroke
    {
        /// <summary>The stroke of no key: the first stroke of a one-stroke shortcut.</summary>
        public static readonly KeyStroke NullKeyStroke = new KeyStroke(Keys.None);

        /// <summary>
        /// Creates the stroke of a key with its modifiers.
        /// </summary>
        public KeyStroke(Keys keyData)
        {
            this.KeyData = keyData;
        }

        /// <summary>The key with its modifiers.</summary>
        public Keys KeyData { get; private set; }
    }

    /// <summary>
    /// Reads shortcut texts into keys and keys into strokes.
    /// </summary>
    public static class KeyStrokeEx
    {
        /// <summary>
        /// Reads a shortcut text such as "F6" or "Shift+F6"; an empty text gives Keys.None.
        /// </summary>
        public static Keys ParseKey(this string text)
        {
            Keys keys = Keys.None;
            if (string.IsNullOrEmpty(text))
            {
                return keys;
            }
            foreach (string part in text.Split('+'))
            {
                string name = part.Trim();
                keys |= string.Equals(name, "Ctrl", StringComparison.OrdinalIgnoreCase)
                    ? Keys.Control
                    : (Keys)Enum.Parse(typeof(Keys), name, true);
            }
            return keys;
        }

        /// <summary>
        /// Makes the stroke of a key with its modifiers.
        /// </summary>
        public static KeyStroke ToKeyStroke(this Keys keys)
        {
            return new KeyStroke(keys);
        }
    }
}
