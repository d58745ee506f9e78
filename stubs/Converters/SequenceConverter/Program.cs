// Stand-in for the text sequence converter: "-o OUT IN" turns the text sequence IN into the
// binary sequence OUT that the sound runtime stand-in reads (format in its SeqFileReaderCafe.cs).
// Text, one command a line, ";" starts a comment, "#" lines are skipped:
//   NAME:                 a label
//   cn4 VELOCITY, LENGTH  a note: c d e f g a b, then n (natural), s (sharp) or f (flat), then
//                         the octave (m1 for -1); cn4 is key 60. A note does not wait.
//   wait TICKS   prg NUMBER   bank NUMBER   alloctrack MASK   opentrack TRACK, LABEL   fin
// Errors go to stderr with exit code 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

internal static class SequenceConverter
{
    private static readonly Regex Note = new Regex(@"^([a-g])([nsf])(m1|\d)$");

    private static int Main(string[] args)
    {
        if (args.Length != 3 || args[0] != "-o")
        {
            Console.Error.WriteLine("usage: -o OUTPUT INPUT");
            return 1;
        }

        try
        {
            File.WriteAllBytes(args[1], Convert(File.ReadAllLines(args[2])));
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(args[2] + ": " + e.Message);
            return 1;
        }
    }

    private static byte[] Convert(string[] lines)
    {
        List<byte> data = new List<byte>();
        List<KeyValuePair<string, int>> labels = new List<KeyValuePair<string, int>>();
        List<KeyValuePair<int, string>> trackLinks = new List<KeyValuePair<int, string>>();
        for (int i = 0; i < lines.Length; i++)
        {
            string line = lines[i].Split(';')[0].Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            if (line.EndsWith(":"))
            {
                labels.Add(new KeyValuePair<string, int>(line.TrimEnd(':').Trim(), data.Count));
                continue;
            }

            string[] words = line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            Match note = Note.Match(words[0]);
            if (note.Success && words.Length == 3)
            {
                int octave = note.Groups[3].Value == "m1" ? -1 : int.Parse(note.Groups[3].Value);
                int key = (octave + 1) * 12 + "c d ef g a b".IndexOf(note.Groups[1].Value[0])
                    + (note.Groups[2].Value == "s" ? 1 : note.Groups[2].Value == "f" ? -1 : 0);
                data.Add((byte)key);
                data.Add((byte)Number(words[1]));
                AddVariable(data, Number(words[2]));
                continue;
            }

            switch (words[0] + "/" + words.Length)
            {
                case "wait/2": data.Add(0x80); AddVariable(data, Number(words[1])); break;
                case "prg/2": data.Add(0x81); AddVariable(data, Number(words[1])); break;
                case "bank/2": data.Add(0x82); data.Add((byte)Number(words[1])); break;
                case "alloctrack/2": data.Add(0xFE); data.Add((byte)(Number(words[1]) >> 8)); data.Add((byte)Number(words[1])); break;
                case "opentrack/3":
                    data.Add(0x88);
                    data.Add((byte)Number(words[1]));
                    trackLinks.Add(new KeyValuePair<int, string>(data.Count, words[2]));
                    data.AddRange(new byte[3]);
                    break;
                case "fin/1": data.Add(0xFF); break;
                default: throw new FormatException("line " + (i + 1) + ": unknown command \"" + line + "\"");
            }
        }

        foreach (KeyValuePair<int, string> link in trackLinks)
        {
            int offset = labels.Find(label => label.Key == link.Value).Value;
            data[link.Key] = (byte)(offset >> 16);
            data[link.Key + 1] = (byte)(offset >> 8);
            data[link.Key + 2] = (byte)offset;
        }

        List<byte> header = new List<byte>(Encoding.ASCII.GetBytes("FSEQ"));
        header.AddRange(new byte[] { 0xFE, 0xFF, 0x00, 0x18, 0x00, 0x01, 0x00, 0x00 });
        List<byte> labelBytes = new List<byte>();
        foreach (KeyValuePair<string, int> label in labels)
        {
            AddUInt32(labelBytes, label.Value);
            AddUInt32(labelBytes, label.Key.Length);
            labelBytes.AddRange(Encoding.ASCII.GetBytes(label.Key));
        }
        int dataOffset = 0x18 + labelBytes.Count;
        AddUInt32(header, dataOffset + data.Count);
        AddUInt32(header, dataOffset);
        AddUInt32(header, labels.Count);
        header.AddRange(labelBytes);
        header.AddRange(data);
        return header.ToArray();
    }

    private static int Number(string text)
    {
        return text.StartsWith("0x") ? System.Convert.ToInt32(text.Substring(2), 16) : int.Parse(text);
    }

    private static void AddUInt32(List<byte> bytes, int value)
    {
        bytes.AddRange(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
    }

    private static void AddVariable(List<byte> bytes, int value)
    {
        List<byte> groups = new List<byte> { (byte)(value & 0x7F) };
        for (value >>= 7; value > 0; value >>= 7)
        {
            groups.Insert(0, (byte)(0x80 | (value & 0x7F)));
        }
        bytes.AddRange(groups);
    }
}
