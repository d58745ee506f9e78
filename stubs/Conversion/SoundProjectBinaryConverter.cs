// Stand-in for the project converter to binaries. It writes, for the project's sounds, a sound
// archive (.bfsar) and one stream file (.bfstm) per stream sound in the output folder. Each file
// starts with the header of the platform's binaries, in its byte order:
//   signature (4 ASCII)   u16 byte order mark 0xFEFF   u16 header size (0x14)   u32 version
//   u32 file size   u32 reserved
// The archive's body: the generator and the sound names, each as u32 length + ASCII. A stream
// file's body: its name the same way. A parts conversion writes only the given items' streams.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BraraTia.SoundFoundation.Conversion.BraraTiaBinary;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Conversion
{
    internal static class SoundProjectBinaryConverter
    {
        private const int HeaderSize = 0x14;

        public static void Convert(SoundProjectConversionTraits traits, string generator, SoundProject project,
            Component[] components, string outputDirectoryPath, string archiveFilePath)
        {
            Directory.CreateDirectory(outputDirectoryPath);
            IEnumerable<Component> items = components ?? project.GetDescendantsAndSelf();
            BinaryFileInfo info = traits.BinaryFileInfo;

            foreach (StreamSound stream in items.OfType<StreamSound>())
            {
                string path = Path.Combine(outputDirectoryPath,
                    stream.Name + "." + traits.BinaryOutputTraits.StreamSoundBinaryFileExtension);
                WriteFile(path, info.StreamSoundSignature, info.StreamSoundVersion, traits.IsLittleEndian, new[] { stream.Name });
            }

            if (components == null)
            {
                List<string> body = new List<string> { generator ?? string.Empty };
                body.AddRange(project.GetDescendantsAndSelf().OfType<Sound>().Select(sound => sound.Name));
                WriteFile(archiveFilePath, info.SoundArchiveSignature, info.SoundArchiveVersion, traits.IsLittleEndian, body);
            }
        }

        private static void WriteFile(string path, string signature, BinaryVersion version, bool isLittleEndian, IEnumerable<string> strings)
        {
            MemoryStream body = new MemoryStream();
            foreach (string text in strings)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(text);
                Write(body, (uint)bytes.Length, 4, isLittleEndian);
                body.Write(bytes, 0, bytes.Length);
            }

            using (FileStream file = File.Create(path))
            {
                byte[] signatureBytes = Encoding.ASCII.GetBytes(signature);
                file.Write(signatureBytes, 0, 4);
                Write(file, 0xFEFF, 2, isLittleEndian);
                Write(file, HeaderSize, 2, isLittleEndian);
                Write(file, version.ToUInt32(), 4, isLittleEndian);
                Write(file, (uint)(HeaderSize + body.Length), 4, isLittleEndian);
                Write(file, 0, 4, isLittleEndian);
                body.WriteTo(file);
            }
        }

        private static void Write(Stream stream, uint value, int size, bool isLittleEndian)
        {
            for (int i = 0; i < size; i++)
            {
                int shift = 8 * (isLittleEndian ? i : size - 1 - i);
                stream.WriteByte((byte)(value >> shift));
            }
        }
    }
}
