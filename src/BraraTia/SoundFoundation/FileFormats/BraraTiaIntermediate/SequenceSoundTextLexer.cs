/*
 * Splits a text sequence file into string, number and symbol tokens, keeping the last token's text
 * in a field. Included files are handled with parallel stacks of readers and folders: an include
 * pushes the new file, and reaching that file's end pops it, so reading resumes in the including
 * file right after the include. Every file opened is recorded once in DependFiles, and Dispose
 * closes any readers still open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate
{
    /// <summary>
    /// Reads the tokens of a text sequence (.fseq), going into the files it includes with
    /// <c>#include "file"</c>. Comments run from ';' to the end of the line.
    /// </summary>
    public class SequenceSoundTextLexer : IDisposable
    {
        private readonly Stack<TextReader> _readers = new Stack<TextReader>();
        private readonly Stack<string> _folders = new Stack<string>();
        private readonly List<string> _dependFiles = new List<string>();
        private string _text;

        /// <summary>
        /// Opens the text sequence.
        /// </summary>
        public SequenceSoundTextLexer(string filePath)
        {
            Open(filePath);
        }

        /// <summary>The sequence file and the files it includes, as full paths.</summary>
        public IEnumerable<string> DependFiles
        {
            get { return _dependFiles; }
        }

        /// <summary>
        /// Reads the next token.
        /// </summary>
        public SequenceSoundTextToken ReadToken()
        {
            // Loops until a token is found. The end of one file pops it and continues in the file
            // that included it, and EndOfFile comes only when every file is exhausted.
            while (_readers.Count > 0)
            {
                TextReader reader = _readers.Peek();
                int c = reader.Peek();
                if (c < 0)
                {
                    _readers.Pop().Dispose();
                    // The folder is popped together with its reader, so the top folder always
                    // belongs to the file being read.
                    _folders.Pop();
                }
                else if (char.IsWhiteSpace((char)c))
                {
                    reader.Read();
                }
                else if (c == ';')
                {
                    // ReadLine consumes the comment together with its line break.
                    reader.ReadLine();
                }
                else if (c == '"')
                {
                    reader.Read();
                    // A string stops at the closing quote or at a line break, and the Read after
                    // it drops that character.
                    _text = ReadWhile(reader, ch => ch != '"' && ch != '\n');
                    reader.Read();
                    return SequenceSoundTextToken.String;
                }
                else
                {
                    _text = ReadWhile(reader, ch => !char.IsWhiteSpace(ch) && ch != ';' && ch != '"');
                    // For #include, the recursive call reads the file name as a String token, and
                    // the included file is opened relative to the folder of the file that contains
                    // the include.
                    if (_text == "#include" && ReadToken() == SequenceSoundTextToken.String)
                    {
                        // For example, #include "inc/a.fseq" inside C:\seq\main.fseq opens
                        // C:\seq\inc\a.fseq.
                        Open(Path.Combine(_folders.Peek(), _text));
                        continue;
                    }
                    // The text has at least one character here, because the peeked character
                    // already passed the same test. A token starting with a digit or '-' is a
                    // Number, so -5 and 12ab both count as numbers; everything else is a Symbol.
                    return char.IsDigit(_text[0]) || _text[0] == '-' ?
                        SequenceSoundTextToken.Number : SequenceSoundTextToken.Symbol;
                }
            }

            return SequenceSoundTextToken.EndOfFile;
        }

        /// <summary>
        /// Closes the files.
        /// </summary>
        public void Dispose()
        {
            while (_readers.Count > 0)
            {
                _readers.Pop().Dispose();
            }
        }

        private void Open(string filePath)
        {
            string fullPath = Path.GetFullPath(filePath);
            _readers.Push(new StreamReader(fullPath));
            _folders.Push(Path.GetDirectoryName(fullPath));
            // This check records each file only once, even when it is included several times.
            if (!_dependFiles.Contains(fullPath))
            {
                _dependFiles.Add(fullPath);
            }
        }

        private static string ReadWhile(TextReader reader, Func<char, bool> condition)
        {
            StringBuilder text = new StringBuilder();
            while (reader.Peek() >= 0 && condition((char)reader.Peek()))
            {
                text.Append((char)reader.Read());
            }
            return text.ToString();
        }
    }
}
