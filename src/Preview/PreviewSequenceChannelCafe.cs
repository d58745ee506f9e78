/*
 * Builds the preview channel for one note by finding the velocity region that matches the note's
 * program, key and velocity, either in a bank file's XML or in an instrument of an open bank. Both
 * constructors end in Initialize, which loads the region's wave file from beside the bank file,
 * allocates a ChannelCafe and sets its volume, pitch and release from the note. When the wave file
 * cannot be loaded or allocation fails, Channel and WaveInfo stay null, so callers check Channel
 * first.
 */
using System;
using System.IO;
using System.Linq;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.FileFormats;
using BraraTia.SoundRuntime;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// One note of a sequence or of a MIDI input: the wave of the bank's region for the note's
    /// program, key and velocity, at the note's pitch and velocity.
    /// </summary>
    public class PreviewSequenceChannelCafe : PreviewChannelCafe
    {
        /// <summary>
        /// Used when the region has no OriginalKey or its value does not parse as an integer.
        /// </summary>
        private const int DefaultOriginalKey = 60;
        private const int NoteRelease = 100;

        private ChannelCafe _channel;
        private WaveInfo _waveInfo;

        /// <summary>
        /// Finds the note's region in the bank file; throws when there is none. With the wave file
        /// missing or no channel free, the channel is null.
        /// </summary>
        public PreviewSequenceChannelCafe(string bankFilePath, ref NoteOnInfo noteOnInfo, ChannelCafe.RendererType rendererType)
        {
            BankFileManagerCafe.BankFileInfo bankInfo = BankFileManagerCafe.Instance.LoadFile(bankFilePath);
            if (bankInfo == null)
            {
                throw new FileNotFoundException("file not found.", bankFilePath);
            }

            int programNo = noteOnInfo.prgNo;
            int key = noteOnInfo.key;
            int velocity = noteOnInfo.velocity;
            // Instruments without a ProgramNo count as program 0; where regions overlap, the first
            // velocity region in document order wins.
            XmlComponent velocityRegion = bankInfo.XmlBank.Body.Bank.Items
                .OfType<XmlInstrument>()
                .Where(instrument => XmlInstrumentParameterAccessor.IsInstrumentEnabled(instrument) && GetInt(instrument, "ProgramNo", 0) == programNo)
                .SelectMany(instrument => instrument.Items.OfType<XmlKeyRegion>())
                .Where(region => InRange(region, "KeyMin", "KeyMax", key))
                .SelectMany(region => region.Items.OfType<XmlVelocityRegion>())
                .FirstOrDefault(region => InRange(region, "VelocityMin", "VelocityMax", velocity));
            if (velocityRegion == null)
            {
                throw new ApplicationException("no region for the note.");
            }

            // First throws InvalidOperationException when the matched region has no FilePath
            // parameter.
            XmlParameter filePath = velocityRegion.Parameters.First(parameter => parameter.Name == "FilePath");
            Initialize(bankFilePath, filePath.XmlValue as string, GetInt(velocityRegion, "OriginalKey", DefaultOriginalKey), ref noteOnInfo, rendererType);
        }

        /// <summary>
        /// Finds the note's region in an instrument of an open bank; with none, or with its wave file
        /// missing or no channel free, the channel is null.
        /// </summary>
        public PreviewSequenceChannelCafe(string bankFilePath, Instrument instrument, ref NoteOnInfo noteOnInfo)
        {
            if (instrument == null)
            {
                throw new ArgumentNullException("instrument");
            }

            int key = noteOnInfo.key;
            int velocity = noteOnInfo.velocity;
            VelocityRegion velocityRegion = instrument.Children
                .OfType<KeyRegion>()
                .Where(region => region.KeyMin <= key && key <= region.KeyMax)
                .SelectMany(region => region.Children.OfType<VelocityRegion>())
                .FirstOrDefault(region => region.VelocityMin <= velocity && velocity <= region.VelocityMax);
            // Unlike the bank-file constructor, a note with no region here leaves the channel null
            // instead of throwing.
            if (velocityRegion == null)
            {
                return;
            }

            // This path always renders with the Mono32KHz renderer, whatever the caller plays
            // elsewhere.
            Initialize(bankFilePath, velocityRegion.FilePath, velocityRegion.OriginalKey, ref noteOnInfo, ChannelCafe.RendererType.Mono32KHz);
        }

        public override ChannelCafe Channel
        {
            get { return _channel; }
        }

        protected override WaveInfo WaveInfo
        {
            get { return _waveInfo; }
        }

        private void Initialize(string bankFilePath, string waveFilePath, int originalKey, ref NoteOnInfo noteOnInfo, ChannelCafe.RendererType rendererType)
        {
            // The region's file path is resolved against the bank file's directory; a rooted path
            // is used as it stands.
            string path = Path.Combine(Path.GetDirectoryName(bankFilePath), waveFilePath);
            WaveFileManagerCafe.WaveFileInfo waveFileInfo = WaveFileManagerCafe.Instance.LoadFile(path);
            if (waveFileInfo == null)
            {
                return;
            }

            int channelCount = waveFileInfo.WaveFile.ChannelCount;
            ChannelCafe channel = new ChannelCafe();
            if (!channel.AllocChannel(channelCount, 64, rendererType))
            {
                return;
            }

            // Velocity maps linearly to volume: 127 gives 1.0, and 64 gives about 0.504.
            channel.SetUserVolume(noteOnInfo.velocity / 127f);
            // Equal-tempered ratio from the distance to the original key: key 72 over original key
            // 60 gives 2^(12/12) = 2, one octave up, and key 48 gives 0.5.
            channel.SetUserPitchRatio((float)Math.Pow(2, (noteOnInfo.key - originalKey) / 12.0));
            channel.SetRelease(NoteRelease);

            // Both fields are set only after allocation succeeds, so a non-null Channel always
            // comes with a WaveInfo that covers every channel of the file from channel 0.
            _channel = channel;
            _waveInfo = waveFileInfo.ToWaveInfo(0, channelCount);
        }

        private static int GetInt(XmlComponent component, string name, int defaultValue)
        {
            XmlParameter parameter = component.Parameters.FirstOrDefault(item => item.Name == name);
            int value;
            // A missing parameter, or a value whose text is not an integer, falls back to
            // defaultValue; Convert.ToString accepts both string and numeric values.
            return parameter != null && int.TryParse(Convert.ToString(parameter.XmlValue), out value) ? value : defaultValue;
        }

        private static bool InRange(XmlComponent component, string minName, string maxName, int value)
        {
            // Both bounds are inclusive, and a missing bound widens to 0 or 127, so a region
            // without KeyMin and KeyMax matches every key.
            return GetInt(component, minName, 0) <= value && value <= GetInt(component, maxName, 127);
        }
    }
}
