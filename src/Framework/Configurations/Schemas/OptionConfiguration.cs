using System;
using System.Xml.Serialization;

namespace BraraTia.SoundMaker.Framework.Configurations.Schemas
{
    /// <summary>
    /// The application options.
    /// </summary>
    [XmlRoot("Options", Namespace = "BraraTia.SoundMaker.OptionConfiguration", IsNullable = false)]
    [XmlType(Namespace = "BraraTia.SoundMaker.OptionConfiguration")]
    public class XmlOptions
    {
        public XmlOptions()
        {
            Application = new XmlOptionsApplication();
        }

        /// <summary>Occurs when the wave output device name has changed.</summary>
        public event EventHandler WaveOutDeviceNameUpdate;

        /// <summary>Occurs when the MIDI input devices have changed.</summary>
        public event EventHandler MidiInputDeviceUpdate;

        public XmlOptionsApplication Application { get; set; }

        /// <summary>
        /// Raises WaveOutDeviceNameUpdate; called once the changed device name is stored.
        /// </summary>
        public void OnWaveOutDeviceNameUpdate(EventArgs e)
        {
            if (WaveOutDeviceNameUpdate != null)
            {
                WaveOutDeviceNameUpdate(this, e);
            }
        }

        /// <summary>
        /// Raises MidiInputDeviceUpdate; called once the changed devices are stored.
        /// </summary>
        public void OnMidiInputDeviceUpdate(EventArgs e)
        {
            if (MidiInputDeviceUpdate != null)
            {
                MidiInputDeviceUpdate(this, e);
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "BraraTia.SoundMaker.OptionConfiguration")]
    public class XmlOptionsApplication
    {
        public XmlOptionsApplication()
        {
            Sound = new XmlOptionsApplicationSound();
            Midi = new XmlOptionsApplicationMidi();
            General = new XmlOptionsApplicationGeneral();
            InGame = new XmlOptionsApplicationInGame();
        }

        public XmlOptionsApplicationSound Sound { get; set; }

        public XmlOptionsApplicationMidi Midi { get; set; }

        public XmlOptionsApplicationGeneral General { get; set; }

        public XmlOptionsApplicationInGame InGame { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "BraraTia.SoundMaker.OptionConfiguration")]
    public class XmlOptionsApplicationSound
    {
        public XmlOptionsApplicationSound()
        {
            WaveOutDeviceName = string.Empty;
        }

        /// <summary>The wave output device; empty for the default device.</summary>
        public string WaveOutDeviceName { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "BraraTia.SoundMaker.OptionConfiguration")]
    public class XmlOptionsApplicationMidi
    {
        /// <summary>The device that plays the bank's instrument; null for none.</summary>
        public XmlMidiDevice MidiKeyboardInputDevice { get; set; }

        /// <summary>The devices that play through the preview banks; null until chosen.</summary>
        [XmlArrayItem("MidiDevice")]
        public XmlMidiDevice[] MidiSequencerInputDevices { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "BraraTia.SoundMaker.OptionConfiguration")]
    public class XmlOptionsApplicationGeneral
    {
        public XmlOptionsApplicationGeneral()
        {
            EditorCommand = string.Empty;
            EditorArguments = string.Empty;
        }

        /// <summary>Whether text files open in the editor below rather than the default one.</summary>
        public bool EditorUseEditor { get; set; }

        public string EditorCommand { get; set; }

        public string EditorArguments { get; set; }

        /// <summary>Whether Space stops a playing preview rather than playing again.</summary>
        public bool FunctionOfKeySpaceIsToggle { get; set; }

        /// <summary>Whether Shift+Space stops a playing preview rather than playing again.</summary>
        public bool FunctionOfKeySpaceWithShiftIsToggle { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "BraraTia.SoundMaker.OptionConfiguration")]
    public class XmlOptionsApplicationInGame
    {
        public XmlOptionsApplicationInGame()
        {
            AutoEnableMonitoringTarget = true;
        }

        public bool AutoEnableMonitoringTarget { get; set; }
    }

    /// <summary>
    /// A MIDI input device.
    /// </summary>
    [XmlType(Namespace = "BraraTia.SoundMaker.OptionConfiguration")]
    public class XmlMidiDevice
    {
        [XmlAttribute]
        public int DeviceID { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }
}
