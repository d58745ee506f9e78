// Stand-in for the sound player on the console or on the PC, and for the host bridge between the
// tool and the console. It listens on 127.0.0.1 on six ports (sync, func, ctrl, tool, viewer, ping;
// defaults 54086 54087 54088 54084 54085 54099), keeps what the tool sends (output mode, effects,
// sequence variables, each player's parameters, sound labels, archive path) and answers each packet the way
// the tool expects: a reply of the same type on the tool channel, and the acks, variable values and
// player states on the viewer channel. It plays nothing: every player it knows of is stopped.
// Byte order: little-endian (PC), or big-endian with --big-endian (console).
// Usage: SoundPlayer.exe [sync func ctrl tool viewer ping] [--big-endian]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SoundPlayerStandIn
{
    public class Player
    {
        private const int Sync = 0, Func = 1, Ctrl = 2, Tool = 3, Viewer = 4, Ping = 5;

        private readonly bool _isLittleEndian;
        private readonly TcpListener[] _listeners;
        private readonly object _viewerLock = new object();
        private Stream _viewer;

        public uint MainOutputMode, DrcOutputMode, EffectDeviceType;
        public byte[] Effects;
        public string ArchivePath;
        public readonly Dictionary<uint, string> Labels = new Dictionary<uint, string>();
        public readonly Dictionary<uint, byte[]> PlayerParameters = new Dictionary<uint, byte[]>();
        public readonly Dictionary<string, byte[]> Variables = new Dictionary<string, byte[]>();

        public static void Main(string[] args)
        {
            int[] ports = args.Where(arg => !arg.StartsWith("--")).Select(int.Parse).ToArray();
            Player player = new Player(ports.Length == 6 ? ports : new[] { 54086, 54087, 54088, 54084, 54085, 54099 },
                                       !args.Contains("--big-endian"));
            Console.WriteLine("sound player stand-in on ports " + string.Join(" ", player.Ports));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Listens at once on the six ports (0 = any free port).</summary>
        public Player(int[] ports, bool isLittleEndian)
        {
            _isLittleEndian = isLittleEndian;
            _listeners = ports.Select(port => new TcpListener(IPAddress.Loopback, port)).ToArray();
            for (int role = 0; role < _listeners.Length; role++)
            {
                _listeners[role].Start();
                int r = role;
                Run(() => Accept(r));
            }
        }

        public int[] Ports
        {
            get { return _listeners.Select(l => ((IPEndPoint)l.LocalEndpoint).Port).ToArray(); }
        }

        public void Stop()
        {
            foreach (TcpListener listener in _listeners)
            {
                listener.Stop();
            }
            lock (_viewerLock)
            {
                _viewer?.Close();
            }
        }

        private static void Run(ThreadStart start)
        {
            new Thread(start) { IsBackground = true }.Start();
        }

        private void Accept(int role)
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listeners[role].AcceptTcpClient();
                    client.NoDelay = true;
                    Run(() => Serve(role, client));
                }
            }
            catch (Exception)
            {
            }
        }

        private void Serve(int role, TcpClient client)
        {
            Stream stream = client.GetStream();
            try
            {
                if (role == Viewer)
                {
                    lock (_viewerLock)
                    {
                        _viewer = stream;
                    }
                }
                while (true)
                {
                    ushort type = ReadUInt16(stream);
                    byte[] body = ReadBytes(stream, ReadUInt16(stream));
                    if (role == Ping)
                    {
                        Send(stream, type, new byte[0]);
                    }
                    else if (role == Tool)
                    {
                        Handle(stream, type, body);
                    }
                }
            }
            catch (Exception)
            {
                client.Close();
            }
        }

        private void Handle(Stream tool, ushort type, byte[] body)
        {
            if (type != 0x0351 && type != 0x0352) // the tool repeats these every interval
            {
                Console.WriteLine("packet 0x{0:x4}, {1} bytes", type, body.Length);
            }
            byte[] reply = new byte[0];
            switch (type)
            {
                case 0x0302: // close the sound archive; result 0 = closed
                    ArchivePath = null;
                    reply = Int(0);
                    break;
                case 0x0304: // output modes
                    MainOutputMode = UInt(body, 0);
                    DrcOutputMode = UInt(body, 4);
                    break;
                case 0x0305: // load the sound archive at a path relative to the content root
                    ArchivePath = Encoding.UTF8.GetString(body);
                    break;
                case 0x0348: // effects: device type, item container, records; acked on the viewer channel
                    EffectDeviceType = UInt(body, 0);
                    Effects = body.Skip(4).ToArray();
                    break;
                case 0x0350: // sequence variables: item container, then sets of an 8-byte ID and 16-bit
                             // values; 0x8000 leaves a value unchanged
                    foreach (byte[] item in Items(body))
                    {
                        byte[] kept = Kept(item);
                        for (int i = 8; i + 1 < item.Length; i += 2)
                        {
                            if (BitConverter.ToUInt16(Ordered(item.Skip(i).Take(2).ToArray()), 0) != 0x8000)
                            {
                                kept[i] = item[i];
                                kept[i + 1] = item[i + 1];
                            }
                        }
                    }
                    break;
                case 0x0351: // variables request: answered with the kept values of each container asked for
                    break;
                case 0x0352: // preview player parameters; acked on the viewer channel
                    PlayerParameters[UInt(body, 0)] = body;
                    break;
                case 0x0353: // sound label: player index, then the name
                    Labels[UInt(body, 0)] = Encoding.UTF8.GetString(body, 4, body.Length - 4);
                    break;
            }
            Send(tool, type, reply);

            if (type == 0x0348 || type == 0x0352)
            {
                SendViewer(type, Int(0));
            }
            else if (type == 0x0353)
            {
                // Player states: every player up to the highest labelled one is stopped.
                int count = (int)Labels.Keys.Max() + 1;
                byte[] head = Int(12).Concat(Int(count)).Concat(Int(4)).ToArray();
                SendViewer(0x0343, head.Concat(Enumerable.Repeat(Int(1), count).SelectMany(b => b)).ToArray());
            }
            else if (type == 0x0351)
            {
                List<byte[]> items = Items(body).Select(Kept).ToList();
                byte[] head = Int(12).Concat(Int(items.Count)).Concat(Int(items.Count > 0 ? items[0].Length : 0)).ToArray();
                SendViewer(type, head.Concat(items.SelectMany(item => item)).ToArray());
            }
        }

        /// <summary>The kept set with the item's ID; a new one has no values (0x8000).</summary>
        private byte[] Kept(byte[] item)
        {
            string id = BitConverter.ToString(item, 0, 8);
            if (!Variables.ContainsKey(id))
            {
                byte[] unset = Ordered(BitConverter.GetBytes((ushort)0x8000));
                Variables[id] = item.Take(8).Concat(Enumerable.Repeat(unset, (item.Length - 8) / 2).SelectMany(b => b)).ToArray();
            }
            return Variables[id];
        }

        private List<byte[]> Items(byte[] body)
        {
            int offset = (int)UInt(body, 0), count = (int)UInt(body, 4), size = (int)UInt(body, 8);
            return Enumerable.Range(0, count).Select(i => body.Skip(offset + i * size).Take(size).ToArray()).ToList();
        }

        private void SendViewer(ushort type, byte[] body)
        {
            lock (_viewerLock)
            {
                if (_viewer != null)
                {
                    Send(_viewer, type, body);
                }
            }
        }

        private void Send(Stream stream, ushort type, byte[] body)
        {
            byte[] packet = Ordered(BitConverter.GetBytes(type)).Concat(Ordered(BitConverter.GetBytes((ushort)body.Length))).Concat(body).ToArray();
            stream.Write(packet, 0, packet.Length);
        }

        private byte[] Int(int value)
        {
            return Ordered(BitConverter.GetBytes(value));
        }

        private uint UInt(byte[] bytes, int offset)
        {
            return BitConverter.ToUInt32(Ordered(bytes.Skip(offset).Take(4).ToArray()), 0);
        }

        private ushort ReadUInt16(Stream stream)
        {
            return BitConverter.ToUInt16(Ordered(ReadBytes(stream, 2)), 0);
        }

        private byte[] Ordered(byte[] bytes)
        {
            if (BitConverter.IsLittleEndian != _isLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count; )
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return buffer;
        }
    }
}
