/*
 * Converts between the XML-serializable intermediate classes and the model's component tree.
 * IsRootElement lets callers check a file's root element name before Deserialize, and Serialize
 * writes indented XML. ToModel walks the XML items recursively, creating each child through the
 * factory by its type name without the "Xml" prefix, while ToXml walks the model the other way,
 * finding each Xml class by its component type name. The same folder must be passed in both
 * directions so relative file paths round-trip.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using BraraTia.SoundFoundation.Core.IO;
using BraraTia.SoundFoundation.Core.Parameters;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Turns intermediate-file components into model components and back. File paths are
    /// relative to the file's folder in the file and full in the model; parameters whose key
    /// holds '@' are temporary and not written.
    /// </summary>
    internal static class XmlComponentConverter
    {
        /// <summary>
        /// Returns false rather than throwing when the file is not well-formed XML; other
        /// exceptions, such as a missing file, still propagate.
        /// </summary>
        public static bool IsRootElement(FileResource resource, string name)
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(resource.Key))
                {
                    // MoveToContent skips the declaration, comments and whitespace, so this tests
                    // the first element's local name and ignores any namespace prefix.
                    return reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == name;
                }
            }
            catch (XmlException)
            {
                return false;
            }
        }

        public static T Deserialize<T>(FileResource resource)
        {
            using (FileStream stream = File.OpenRead(resource.Key))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void Serialize<T>(T file, FileResource resource)
        {
            XmlWriterSettings settings = new XmlWriterSettings() { Indent = true };
            using (XmlWriter writer = XmlWriter.Create(resource.Key, settings))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, file);
            }
        }

        public static void ToModel(XmlComponent xml, Component component, SoundSetComponentFactory factory, string folder)
        {
            foreach (XmlParameter parameter in xml.Parameters)
            {
                // Parameters the component does not define are skipped, so unknown entries in a
                // file are dropped without notice.
                if (!component.Parameters.ContainsKey(parameter.Name))
                {
                    continue;
                }

                IParameterValue value = component.Parameters.GetValue(parameter.Name);
                // A missing value is parsed as empty text, and an empty file path stays empty
                // instead of becoming the folder itself.
                string text = parameter.XmlValue ?? string.Empty;
                if (value is FilePathParameterValue && text.Length > 0)
                {
                    // Relative paths are resolved against the file's folder; for example, folder
                    // C:\p and text waves\a.wav give C:\p\waves\a.wav.
                    text = Path.GetFullPath(Path.Combine(folder, text));
                }
                value.Parse(text);
            }

            foreach (XmlComponent item in xml.Items)
            {
                // The factory name is the XML type name with its leading "Xml" removed, so a type
                // named XmlSound asks the factory for Sound.
                Component child = factory.Create(item.GetType().Name.Substring("Xml".Length));
                ToModel(item, child, factory, folder);
                component.Children.Add(child);
            }
        }

        public static T ToXml<T>(Component component, T xml, string folder)
            where T : XmlComponent
        {
            // Keys containing '@' are left out, so those parameters are never written.
            xml.Parameters = component.Parameters.Keys
                .Where(key => !key.Contains("@"))
                .Select(key => new XmlParameter() { Name = key, XmlValue = ToText(component.Parameters.GetValue(key), folder) })
                .ToArray();
            xml.Items = component.Children.Select(child => ToXml(child, CreateXml(child), folder)).ToArray();
            return xml;
        }

        private static string ToText(IParameterValue value, string folder)
        {
            string text = value.ToString();
            if (value is FilePathParameterValue && text.Length > 0)
            {
                // A full path is stored relative to the file's folder, which reverses the
                // resolution done in ToModel.
                return PathEx.MakeRelative(text, folder);
            }
            return text;
        }

        private static XmlComponent CreateXml(Component component)
        {
            // Walks from the component's own type up through its base types until a class named
            // "Xml" plus that type name exists in XmlComponent's assembly and namespace and
            // derives from XmlComponent. A subclass without its own Xml class is therefore written
            // as its nearest matching base type.
            for (System.Type type = component.GetType(); ; type = type.BaseType)
            {
                System.Type xmlType = typeof(XmlComponent).Assembly.GetType(typeof(XmlComponent).Namespace + ".Xml" + type.Name);
                if (xmlType != null && typeof(XmlComponent).IsAssignableFrom(xmlType))
                {
                    return (XmlComponent)System.Activator.CreateInstance(xmlType);
                }
            }
        }
    }
}
