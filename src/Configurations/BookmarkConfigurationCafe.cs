/*
 * Supplies the Cafe platform's configuration types: a bookmark configuration, effect data keyed by
 * name, and an application configuration. AppConfigurationCafe extends the framework configuration
 * in two ways. It reads, validates and writes an extra OptionsCafe part beside the base settings,
 * and it merges Cafe default windows and tool pages into the base defaults. Its options come
 * either from an embedded default resource in LoadDefaultsInternal or from an OptionsCafe element
 * met while reading. Both paths run ValidateOptionsCafe, which fills an empty dvdroot path and
 * moves the in-game monitoring flag to the shared options. Prefetch and 48 kHz support depend on
 * marker files beside the executable.
 */
namespace BraraTia.SoundMaker.Configurations
{
    public class BookmarkConfigurationCafe : Framework.BookmarkConfiguration
    {
        private const string Platform = "Cafe";
        private const string Version = "1.1.0.0";

        public BookmarkConfigurationCafe()
            : base(Platform, Version)
        {
        }
    }

    public class EffectDataCollectionCafe :
         System.Collections.ObjectModel.KeyedCollection<string, Schemas.XmlEffectData>
    {
        /// <summary>
        /// Items are keyed by Name, so adding a second effect with an existing name throws, since
        /// KeyedCollection rejects duplicate keys.
        /// </summary>
        protected override string GetKeyForItem(Schemas.XmlEffectData item)
        {
            return item.Name;
        }
    }

    public class AppConfigurationCafe : Framework.AppConfiguration
    {
        private const string Platform = "Cafe";
        private const string Version = "1.6.0.0";

        private Schemas.XmlOptionsCafe _xmlOptionsCafe;

        public AppConfigurationCafe()
            : base(Platform, Version)
        {
            AACFileExtension = ".aac";
            WaveFileMultiChannelCountMax = 2;
        }

        public Schemas.XmlOptionsCafe OptionsCafe
        {
            get { return _xmlOptionsCafe; }
        }

        protected override string RootElementName
        {
            get { return "SoundMakerConfiguration"; }
        }

        protected override void LoadDefaultsInternal(System.Xml.XmlReaderSettings settings, bool forced)
        {
            base.LoadDefaultsInternal(settings, forced);

            // The base defaults are reloaded first in every case. Unless forced, Cafe options
            // already present, such as ones read from a file, are kept.
            if (!forced && _xmlOptionsCafe != null)
            {
                return;
            }

            _xmlOptionsCafe = ReadConfigurationPart<Schemas.XmlOptionsCafe>(Resources.FileResources.
                OptionConfigurationDefaultCafe, settings);

            // Validation runs on each fresh load, so an empty dvdroot path is filled in at once.
            ValidateOptionsCafe();
        }

        protected override System.Xml.Schema.XmlSchemaSet CreateSchemaSet()
        {
            System.Xml.Schema.XmlSchemaSet schemaSet = base.CreateSchemaSet();

            // The Cafe option schema is added to the base set, so OptionsCafe content has a schema
            // to be checked against.
            schemaSet.Add(System.Xml.Schema.XmlSchema.Read(new System.IO.StringReader(Resources.FileResources.
                SchemaOptionConfigurationCafe), null));

            return schemaSet;
        }

        protected override System.Collections.Generic.IDictionary<string, Framework.Configurations.Schemas.XmlWindow>
            LoadWindowsDefault(System.Xml.XmlReaderSettings settings)
        {
            System.Collections.Generic.IDictionary<string, Framework.Configurations.Schemas.XmlWindow> result =
                base.LoadWindowsDefault(settings);

            // ここで個別にアプリ毎に読み込む設定ファイルを読み分ける
            var xmlWindows = ReadConfigurationPart<Framework.Configurations.Schemas.XmlWindows>(Resources.FileResources.
                AppConfigurationWindowsDefaultCafe, settings);

            // Each Cafe window is added by Name into the base result. IDictionary.Add throws if
            // that name is already present, and the foreach cast throws if an item is not an
            // XmlToolWindow.
            foreach (Framework.Configurations.Schemas.XmlToolWindow xmlWindow in xmlWindows.Items)
            {
                result.Add(xmlWindow.Name, xmlWindow);
            }

            return result;
        }

        protected override System.Collections.Generic.IDictionary<string, Framework.Configurations.Schemas.XmlToolPage>
            LoadToolPagesDefault(System.Xml.XmlReaderSettings settings)
        {
            System.Collections.Generic.IDictionary<string, Framework.Configurations.Schemas.XmlToolPage> result =
                base.LoadToolPagesDefault(settings);

            var xmlPages = ReadConfigurationPart<Framework.Configurations.Schemas.XmlToolPages>(Resources.FileResources.
                AppConfigurationToolPagesDefaultCafe, settings);

            // This is the same merge as for windows: a tool page whose Name is already among the
            // base defaults makes Add throw.
            foreach (Framework.Configurations.Schemas.XmlToolPage xmlPage in xmlPages.ToolPage)
            {
                result.Add(xmlPage.Name, xmlPage);
            }

            return result;
        }

        protected override void ReadConfigurationElement(System.Xml.XmlElement xmlElement, string basePath)
        {
            if (xmlElement == null)
            {
                throw new System.ArgumentNullException("xmlElement");
            }

            switch (xmlElement.LocalName)
            {
                // An OptionsCafe element replaces any options loaded before, defaults included,
                // and is validated at once. Every other element goes to the base reader.
                case "OptionsCafe":
                    _xmlOptionsCafe = ReadConfigurationPart<Schemas.XmlOptionsCafe>(xmlElement.OuterXml);
                    ValidateOptionsCafe();
                    break;

                default:
                    base.ReadConfigurationElement(xmlElement, basePath);
                    break;
            }
        }

        protected override void WriteConfigurationElements(System.Xml.XmlWriter writer, string basePath)
        {
            base.WriteConfigurationElements(writer, basePath);
            // This is written after the base elements, so OptionsCafe comes last inside the root.
            WriteConfigurationPart<Schemas.XmlOptionsCafe>(writer, _xmlOptionsCafe);
        }

        protected override void WriteStartConfigurationRoot(System.Xml.XmlWriter writer)
        {
            base.WriteStartConfigurationRoot(writer);
            // Declares the nwrsa and nwrso prefixes on the root element right after the base opens
            // it, before any child is written.
            writer.WriteAttributeString("xmlns", "nwrsa", null, "BraraTia.SoundMaker.AppConfiguration");
            writer.WriteAttributeString("xmlns", "nwrso", null, "BraraTia.SoundMaker.OptionConfiguration");
        }

        protected override bool Validate()
        {
            // The checks run in order and stop at the first failure, with the base checks first.
            if (!base.Validate())
            {
                return false;
            }

            // Cafeで必要なウインドウが登録されているか
            if (!Windows.ContainsKey("PreviewPlayerToolWindow") ||
                !Windows.ContainsKey("PreviewPlayerParameterToolWindow") ||
                !Windows.ContainsKey("SequenceVariableToolWindow") ||
                !Windows.ContainsKey("EffectToolWindow"))
            {
                return false;
            }

            // OptionsCafeがあるか
            if (_xmlOptionsCafe.Application == null)
            {
                return false;
            }

            // Preview情報が登録されているか
            if (_xmlOptionsCafe.Application.SoundPlayer == null)
            {
                return false;
            }

            return true;
        }

        protected override void InitializeEnabledAAC()
        {
            // AAC and multi-channel AAC are always enabled here, with no marker file involved.
            EnabledAACInternal = true;
            EnabledMultiChannelAACInternal = true;
        }

        protected override void InitializeEnabledPrefetch()
        {
            string exePath =
                Framework.ApplicationBase.Instance.Traits.ApplicationAssembly.Location;
            string path = System.IO.Path.GetDirectoryName(exePath);
            string exeName = System.IO.Path.GetFileNameWithoutExtension(exePath);
            path = System.IO.Path.Combine(path, exeName + "_enable_prefetch");
            // Only the file's existence matters. For C:\Tools\App.exe the marker is
            // C:\Tools\App_enable_prefetch, with no extension.
            EnabledPrefetchInternal = System.IO.File.Exists(path);
        }

        protected override void InitializeEnabled48kHz()
        {
            string exePath =
                Framework.ApplicationBase.Instance.Traits.ApplicationAssembly.Location;
            string path = System.IO.Path.GetDirectoryName(exePath);
            string exeName = System.IO.Path.GetFileNameWithoutExtension(exePath);
            path = System.IO.Path.Combine(path, exeName + "_enable_48kHz");
            // This follows the same marker-file rule as prefetch, using the suffix _enable_48kHz.
            Enabled48kHzInternal = System.IO.File.Exists(path);
        }

        private void ValidateOptionsCafe()
        {
            // An empty root path means unset. A SoundPlayer folder beside the assembly takes
            // priority; otherwise the SoundMaker folder under LORVELIN_ROOT is used, and if that
            // variable is unset the assembly folder is used anyway. With LORVELIN_ROOT=C:\R the
            // result is C:\R\SoundMaker\dvdroot.
            if (_xmlOptionsCafe.Application.SoundPlayer.DvdRootPath.Length == 0)
            {
                // This looks beside the executing assembly, the one holding this class, whereas
                // the marker-file checks look beside the application assembly.
                string dir = System.IO.Path.GetDirectoryName
                    (System.Reflection.Assembly.GetExecutingAssembly().Location);
                if (!System.IO.Directory.Exists(System.IO.Path.Combine(dir, "SoundPlayer")))
                {
                    string nwRoot = System.Environment.GetEnvironmentVariable("LORVELIN_ROOT");
                    if (nwRoot != null)
                    {
                        dir = System.IO.Path.Combine(nwRoot, "SoundMaker");
                    }
                }
                _xmlOptionsCafe.Application.SoundPlayer.DvdRootPath = System.IO.Path.Combine(dir, "dvdroot");
            }

            if (_xmlOptionsCafe.Application.InGame != null)
            {
                // The in-game flag is copied to the shared options, then InGame is cleared, so the
                // Cafe options no longer carry it.
                Framework.ApplicationBase.Instance.AppConfiguration.Options.Application.InGame.
                   AutoEnableMonitoringTarget =
                   _xmlOptionsCafe.Application.InGame.AutoEnableMonitoringTarget;
                _xmlOptionsCafe.Application.InGame = null;
            }
        }
    }
}
