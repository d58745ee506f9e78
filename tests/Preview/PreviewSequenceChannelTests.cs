/*
 * Plays notes through a MidiManagerCafe whose note-on callback builds a PreviewSequenceChannelCafe
 * from a bank path, an instrument and the note info, then starts it and returns its channel. The
 * instrument has two key regions. Keys 60 to 72 use a written one-second wave. Keys 73 to 80 name
 * a wave file that is never written. A note-on in the first range must add one voice, the matching
 * note-off must let that voice end within 400 frames, and a note-on in the second range must add
 * none.
 */
using System;
using System.IO;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundRuntime;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Preview
{
    public class PreviewSequenceChannelTests
    {
        [Fact]
        public void NoteOnThroughTheMidiManagerStartsTheRegionsChannelUntilNoteOff()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            PreviewSoundTests.WriteWave(folder, "note.wav", 32000, 1, 32000);
            Instrument instrument = new Instrument { ProgramNo = 3 };
            KeyRegion keys = new KeyRegion { KeyMin = 60, KeyMax = 72 };
            keys.Children.Add(new VelocityRegion { FilePath = "note.wav", OriginalKey = 60 });
            instrument.Children.Add(keys);
            KeyRegion missing = new KeyRegion { KeyMin = 73, KeyMax = 80 };
            missing.Children.Add(new VelocityRegion { FilePath = "missing.wav", OriginalKey = 60 });
            instrument.Children.Add(missing);
            // bank.fbnk is never written; the regions name their waves without a folder, while
            // note.wav sits in the same folder as this bank path.
            string bankPath = Path.Combine(folder, "bank.fbnk");

            // As the bank editor's keyboard does: each note-on makes a channel of the selected instrument.
            MidiManagerCafe midi = new MidiManagerCafe();
            midi.Setup((IntPtr player, int bankNo, ref NoteOnInfo info, object userData) =>
            {
                PreviewSequenceChannelCafe channel = new PreviewSequenceChannelCafe(bankPath, instrument, ref info);
                channel.Start();
                return channel.Channel;
            }, null);
            // Clears voices left by earlier tests so the counts start at zero.
            SoundSystemCafe.StopAllVoices();

            // Note-on for key 64 at velocity 100, inside the 60–72 region.
            midi.SendMidiMessage(0x90, 64, 100);
            Assert.Equal(1, SoundSystemCafe.GetActiveVoiceCount());

            midi.SendMidiMessage(0x80, 64, 0);
            // The 400 frames give the released voice time to finish.
            for (int i = 0; i < 400; i++) { SoundSystemCafe.SoundFrameProcess(); }
            Assert.Equal(0, SoundSystemCafe.GetActiveVoiceCount());

            // A note whose region's wave file is missing gives no channel.
            midi.SendMidiMessage(0x90, 74, 100);
            Assert.Equal(0, SoundSystemCafe.GetActiveVoiceCount());
            Directory.Delete(folder, true);
        }
    }
}
