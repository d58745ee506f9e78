using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Puts components on a drag as the data "BraraTiaSoundMakerData": the XML
    /// Items/{kind}/Parameters/Parameter[@Name, @Value], the kind as ClipboardService names it
    /// (StreamSound, WaveSound, SequenceSound, Bank ...).
    /// </summary>
    public static class ComponentDataObject
    {
        /// <summary>The name of the data.</summary>
        public const string DataName = "BraraTiaSoundMakerData";

        /// <summary>
        /// Returns the drag data of the components; components of no named kind are left out.
        /// </summary>
        public static DataObject Create(Component[] components)
        {
            MemoryStream stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings() { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("BraraTiaSoundMakerData");
                writer.WriteStartElement("Items");
                foreach (Component component in components)
                {
                    string kind = ClipboardService.TextTypeTable
                        .Where(pair => pair.Value.Any(type => type.IsInstanceOfType(component)))
                        .Select(pair => pair.Key)
                        .FirstOrDefault();
                    if (kind == null)
                    {
                        continue;
                    }

                    writer.WriteStartElement(kind);
                    writer.WriteStartElement("Parameters");
                    foreach (string key in component.Parameters.Keys)
                    {
                        writer.WriteStartElement("Parameter");
                        writer.WriteAttributeString("Name", key);
                        writer.WriteAttributeString("Value", component.Parameters.GetValue(key).ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            DataObject data = new DataObject();
            data.SetData(DataName, stream.ToArray());
            return data;
        }
    }
}
