// Stand-in for the SMF converter: "-o OUT IN" turns the standard MIDI file IN into a text
// sequence OUT (the text that LORVELIN_SequenceConverter reads). All tracks and channels are
// merged into one track under a label named after the file; ticks are scaled to 48 a quarter
// note; program changes become "prg", notes "cn4 VELOCITY, LENGTH" followed by "wait".
// Errors go to stderr with exit code 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

internal static class SmfConverter
{
    private static readonly string[] Names = { "cn", "cs", "dn", "ds", "en", "fn", "fs", "gn", "gs", "an", "as", "bn" };

    private static int Main(string[] args)
    {
        if (args.Length != 3 || args[0] != "-o")
        {
            Console.Error.WriteLine("usage: -o OUTPUT INPUT");
            return 1;
        }

        try
        {
            File.WriteAllText(args[1], Convert(File.ReadAllBytes(args[2]), Path.GetFileNameWithoutExtension(args[2])));
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(args[2] + ": " + e.Message);
            return 1;
        }
    }

    private static string Convert(byte[] smf, string name)
    {
        if (Encoding.ASCII.GetString(smf, 0, 4) != "MThd")
        {
            throw new InvalidDataException("not a standard MIDI file.");
        }
        int division = smf[12] << 8 | smf[13];
        List<long[]> events = new List<long[]>();
        int position = 8 + ReadInt(smf, 4);
        while (position + 8 <= smf.Length)
        {
            int end = position + 8 + ReadInt(smf, position + 4);
            bool isTrack = Encoding.ASCII.GetString(smf, position, 4) == "MTrk";
            position += 8;
            ReadTrack(smf, position, Math.Min(end, smf.Length), isTrack ? events : new List<long[]>());
            position = end;
        }

        StringBuilder text = new StringBuilder(name + ":\n");
        long now = 0;
        foreach (long[] item in events.OrderBy(item => item[0]))
        {
            long tick = item[0] * 48 / division;
            if (tick > now)
            {
                text.AppendLine("    wait " + (tick - now));
                now = tick;
            }
            text.AppendLine(item[1] < 0
                ? "    prg " + item[2]
                : "    " + Names[item[1] % 12] + (item[1] < 12 ? "m1" : (item[1] / 12 - 1).ToString()) + " " + item[2] + ", " + Math.Max(1, item[3] * 48 / division));
        }
        return text.AppendLine("    fin").ToString();
    }

    private static void ReadTrack(byte[] smf, int position, int end, List<long[]> events)
    {
        Dictionary<int, long[]> sounding = new Dictionary<int, long[]>();
        long tick = 0;
        int status = 0;
        while (position < end)
        {
            tick += ReadVariable(smf, ref position);
            if ((smf[position] & 0x80) != 0)
            {
                status = smf[position++];
            }

            int kind = status & 0xF0;
            int key = (status & 0x0F) << 8 | smf[position];
            if (status == 0xFF || status == 0xF0 || status == 0xF7)
            {
                position += status == 0xFF ? 1 : 0;
                int length = (int)ReadVariable(smf, ref position);
                position += length;
                status = 0;
            }
            else if (kind == 0xC0 || kind == 0xD0)
            {
                if (kind == 0xC0)
                {
                    events.Add(new long[] { tick, -1, smf[position], 0 });
                }
                position += 1;
            }
            else
            {
                bool noteOn = kind == 0x90 && smf[position + 1] > 0;
                long[] note;
                if ((kind == 0x80 || kind == 0x90) && sounding.TryGetValue(key, out note))
                {
                    note[3] = tick - note[0];
                    sounding.Remove(key);
                }
                if (noteOn)
                {
                    note = new long[] { tick, smf[position], smf[position + 1], 0 };
                    sounding[key] = note;
                    events.Add(note);
                }
                position += 2;
            }
        }
    }

    private static int ReadInt(byte[] bytes, int position)
    {
        return bytes[position] << 24 | bytes[position + 1] << 16 | bytes[position + 2] << 8 | bytes[position + 3];
    }

    private static long ReadVariable(byte[] bytes, ref int position)
    {
        long value = 0;
        byte b;
        do
        {
            b = bytes[position++];
            value = value << 7 | (uint)(b & 0x7F);
        }
        while ((b & 0x80) != 0);
        return value;
    }
}
