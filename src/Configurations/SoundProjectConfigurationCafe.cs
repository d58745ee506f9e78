/*
 * Extends the framework's sound project configuration with two Cafe-specific sections, a preview
 * part and a project part, each held in its own field. Defaults are read from embedded resource
 * strings through ReadConfigurationPart. Loading dispatches each child element by local name into
 * those fields and hands every other element to the base class. Saving writes the base elements
 * first, then the two parts, and declares two namespace prefixes on the root. The schema set gains
 * a Cafe option schema, and Validate fills in empty preview sub-sections before base validation
 * runs.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;
using BraraTia.SoundMaker.Framework.Configurations.Schemas;
using BraraTia.SoundMaker.Framework.Configurations;
using BraraTia.SoundMaker.Configurations.Schemas;
using BraraTia.SoundMaker.Resources;
using BraraTia.ToolDevelopmentKit;

namespace BraraTia.SoundMaker.Configurations
{
    /// <summary>
    /// 音データ作成支援ツールの設定のクラスです。
    /// </summary>
    public class SoundProjectConfigurationCafe : Framework.SoundProjectConfiguration
    {
        /// <summary>
        /// 本機能を利用可能なプラットフォームの名前を取得します。
        /// </summary>
        private const string Platform = "Cafe";

        /// <summary>
        /// 音データ作成支援ツールの設定の現在のバージョンを取得します。
        /// </summary>
        private const string Version = "0.1.13.0";

        /// <summary>
        /// XML 形式のプレビュー・マネージャーの設定。
        /// </summary>
        private XmlPreviewCafe xmlPreviewCafe;

        /// <summary>
        /// XML 形式の音データ作成支援ツールの設定。
        /// </summary>
        private XmlSoundProjectConfigurationCafe xmlSoundProjectCafe;

        /// <summary>
        /// Cafe 向けの音データ作成支援ツールの設定クラスのインスタンスを初期化します。
        /// </summary>
        public SoundProjectConfigurationCafe() : base(Platform, Version)
        {
        }

        /// <summary>
        /// プレビューの設定を取得します。
        /// </summary>
        public XmlPreviewCafe PreviewCafe
        {
            // Stays null until LoadDefaultsInternal or ReadConfigurationElement assigns it.
            get { return xmlPreviewCafe; }
        }

        /// <summary>
        /// 音データ作成支援ツールの設定を取得します。
        /// </summary>
        public XmlSoundProjectConfigurationCafe SoundProjectCafe
        {
            get { return xmlSoundProjectCafe; }
        }

        /// <summary>
        /// 音データ作成支援ツールの設定のルート要素の名前を取得します。
        /// </summary>
        protected override string RootElementName
        {
            get { return "SoundProjectConfiguration"; }
        }

        /// <summary>
        /// リストの標準の設定を読み込みます。
        /// </summary>
        /// <returns>リストの標準の設定。</returns>
        public override XmlLists LoadListsDefaultInternal()
        {
            // List defaults come from an embedded resource, using reader settings created freshly
            // by CreateReaderSettings rather than settings passed in by a caller.
            return ReadConfigurationPart<XmlLists>(FileResources.SoundProjectConfigurationListsDefaultCafe, CreateReaderSettings());
        }

        /// <summary>
        /// 設定を標準の設定で置き換えます。
        /// </summary>
        /// <param name="settings">XML の読み込みまたは検証に関するオプションを指定したクラスのインスタンス。</param>
        /// <param name="forced">理由。</param>
        protected override void LoadDefaultsInternal(XmlReaderSettings settings, bool forced)
        {
            // Base defaults are loaded first; each Cafe part is then replaced only when forced or
            // still null, so a non-forced call keeps parts already read from a file and only fills
            // the gaps.
            base.LoadDefaultsInternal(settings, forced);

            if (forced || xmlPreviewCafe == null)
            {
                xmlPreviewCafe = ReadConfigurationPart<XmlPreviewCafe>(FileResources.PreviewConfigurationDefaultCafe, settings);
            }

            if (forced || xmlSoundProjectCafe == null)
            {
                xmlSoundProjectCafe = ReadConfigurationPart<XmlSoundProjectConfigurationCafe>(FileResources.SoundProjectConfigurationDefaultCafe, settings);
            }
        }

        /// <summary>
        /// XML データの検証に使用するスキーマのセットを作成します。
        /// </summary>
        /// <returns>セットに含まれる検証用スキーマでコンパイルしたスキーマ情報。</returns>
        protected override XmlSchemaSet CreateSchemaSet()
        {
            var schemaSet = base.CreateSchemaSet();
            // The Cafe option schema is parsed from an embedded string and added to the base set;
            // with a null validation handler, XmlSchema.Read throws if the schema text is invalid.
            schemaSet.Add(XmlSchema.Read(new StringReader(FileResources.SchemaOptionConfigurationCafe), null));
            return schemaSet;
        }

        /// <summary>
        /// XML データから要素を読み込みます。
        /// </summary>
        /// <param name="xmlElement">リーダーで読み込んだ XML 要素のノードを格納したクラスのインスタンス。</param>
        /// <param name="basePath">XmlElement が属する要素のパス。</param>
        protected override void ReadConfigurationElement(XmlElement xmlElement, string basePath)
        {
            if (xmlElement == null)
            {
                throw new System.ArgumentNullException("xmlElement");
            }

            // Matching uses LocalName, so the element's namespace prefix does not affect dispatch.
            // A matched element's outer XML is parsed as the whole part and replaces any earlier
            // value, so if the element appears twice, the later one wins.
            switch (xmlElement.LocalName)
            {
                case "PreviewCafe":
                    xmlPreviewCafe = ReadConfigurationPart<XmlPreviewCafe>(xmlElement.OuterXml);
                    break;

                case "SoundProjectConfigurationCafe":
                    xmlSoundProjectCafe = ReadConfigurationPart<XmlSoundProjectConfigurationCafe>(xmlElement.OuterXml);
                    break;

                default:
                    base.ReadConfigurationElement(xmlElement, basePath);
                    break;
            }
        }

        /// <summary>
        /// XML データに要素を書き込みます。
        /// </summary>
        /// <param name="writer">XmlWriter オブジェクト。</param>
        /// <param name="basePath">writer が属する要素のパス。</param>
        protected override void WriteConfigurationElements(XmlWriter writer, string basePath)
        {
            base.WriteConfigurationElements(writer, basePath);
            // The Cafe parts are written after all base elements, in the order preview then
            // project.
            WriteConfigurationPart<XmlPreviewCafe>(writer, xmlPreviewCafe);
            WriteConfigurationPart<XmlSoundProjectConfigurationCafe>(writer, xmlSoundProjectCafe);
        }

        /// <summary>
        /// XML データのルート要素に属性を付加します。
        /// </summary>
        /// <param name="writer">XmlWriter オブジェクト。</param>
        protected override void WriteStartConfigurationRoot(XmlWriter writer)
        {
            base.WriteStartConfigurationRoot(writer);

            // Declares the prefixes nwrsp and nwspc on the root element, bound to the preview
            // namespace and the Cafe project configuration namespace respectively.
            writer.WriteAttributeString("xmlns", "nwrsp", null, "BraraTia.SoundMaker.PreviewConfiguration");
            writer.WriteAttributeString("xmlns", "nwspc", null, "BraraTia.SoundMaker.SoundProjectConfigurationCafe");
        }

        /// <summary>
        /// 読み込んだ設定がエラーを含んでいるなら削除します。
        /// </summary>
        /// <returns>値が True の場合は設定の値はエラーを含んでいません。値が False の場合は設定の値がエラーを含んでいたので削除しました。</returns>
        protected override bool Validate()
        {
            // xmlPreviewCafe is dereferenced without a null check, so a defaults load or element
            // read must already have assigned it. Each missing sub-section is replaced with a new
            // empty instance, and these repairs do not affect the returned value, which comes only
            // from base.Validate.
            if (xmlPreviewCafe.System == null)
            {
                xmlPreviewCafe.System = new XmlPreviewCafeSystem();
            }

            if (xmlPreviewCafe.SequenceVariable == null)
            {
                xmlPreviewCafe.SequenceVariable = new XmlPreviewCafeSequenceVariable();
            }

            if (xmlPreviewCafe.OutputWaveFile == null)
            {
                xmlPreviewCafe.OutputWaveFile = new XmlPreviewCafeOutputWaveFile();
            }

            return base.Validate();
        }
    }
}
