using System.Linq;
using System.Xml.Serialization;

namespace BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate
{
    /// <summary>
    /// An intermediate bank file (.fbnk): Body/Bank, whose items are instruments.
    /// </summary>
    [XmlRoot("BankFile")]
    public class XmlBankFile : XmlFile
    {
        /// <summary>The body.</summary>
        public XmlBankBody Body { get; set; }
    }

    /// <summary>
    /// The body of a bank file.
    /// </summary>
    public class XmlBankBody
    {
        /// <summary>The bank.</summary>
        public XmlBank Bank { get; set; }
    }

    /// <summary>
    /// The bank of a bank file.
    /// </summary>
    public class XmlBank : XmlComponent
    {
    }

    /// <summary>
    /// Reads the parameters of instruments in intermediate files.
    /// </summary>
    public static class XmlInstrumentParameterAccessor
    {
        /// <summary>
        /// Whether the instrument is enabled: its "IsEnabled" parameter is not False.
        /// </summary>
        public static bool IsInstrumentEnabled(XmlInstrument instrument)
        {
            XmlParameter parameter = instrument.Parameters.FirstOrDefault(item => item.Name == "IsEnabled");
            return parameter == null || !bool.FalseString.Equals(parameter.XmlValue, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
