/*
 * Base class for one effect's preview parameters, identified by bus and index. Subclasses supply
 * the effect type, a size and the protocol write. This class builds the common protocol header
 * from the ID and type, raises ParameterChanged on request, and serializes an EffectParameter XML
 * element whose attributes carry bus, index and effect type, while subclasses add child content
 * through the OnReadXmlElement and OnWriteXmlElement hooks.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using MELRATRO;
using BraraTia.SoundMaker.Framework.Preview.Communications;

namespace BraraTia.SoundMaker.Preview
{
    public abstract class EffectParameterCafe :
        IEffectParameterCafe,
        IXmlSerializable
    {
        #region プロパティ

        protected EffectIDCafe _id;
        public abstract uint Size { get; }
        public abstract ProtocolSound.ToolSoundEffectType EffectType { get; }

        public EffectIDCafe EffectID { get { return this._id; } }

        #endregion

        #region メソッド

        protected EffectParameterCafe(EffectIDCafe id)
        {
            _id = id;
        }

        protected EffectParameterCafe(EffectParameterCafe src)
        {
            _id = src._id;
        }

        public event EventHandler ParameterChanged;

        /// <summary>
        /// Subclasses call this after changing a value; it does nothing when no handler is
        /// attached.
        /// </summary>
        protected void DispatchParameterChangedEvent()
        {
            if (this.ParameterChanged == null) { return; }
            this.ParameterChanged(this, new EventArgs());
        }

        public abstract void Write(ProtocolSoundWriter writer);

        /// <summary>
        /// Copies the bus, the index and the subclass's EffectType into a new common-parameter
        /// struct.
        /// </summary>
        protected ProtocolSound.ToolSoundEffectCommonParameter ToStruct()
        {
            ProtocolSound.ToolSoundEffectCommonParameter dest = new ProtocolSound.ToolSoundEffectCommonParameter();
            dest.busType = this._id.BusType;
            dest.effectIndex = this._id.EffectIndex;
            dest.effectType = this.EffectType;

            return dest;
        }

        protected virtual void OnReadXmlElement(XmlReader reader)
        {
            // ここではReadメソッドは呼んではいけない。
            // 既定では情報を初期化しない
        }

        protected virtual void OnWriteXmlElement(XmlWriter writer)
        {
            // 既定では情報を初期化しない
        }

        #endregion

        #region IXmlSerializable メンバ

        public XmlSchema GetSchema()
        {
            return null;
        }

        public virtual void ReadXml(XmlReader reader)
        {
            if (reader == null) { throw new ArgumentNullException("reader"); }

            // An element with another name, or an empty EffectParameter, is stepped over with one
            // Read and leaves the object unchanged; the attributes are never read back, so the ID
            // set at construction is kept.
            if ((reader.Name != "EffectParameter") ||
                (reader.IsEmptyElement))
            {
                reader.Read();
                return;
            }

            reader.Read();

            this.OnReadXmlElement(reader);
        }

        public virtual void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("EffectParameter");
            // Enum values are written as their integer values, not their names.
            writer.WriteAttributeString(
                "BusType", ((int)this._id.BusType).ToString());
            writer.WriteAttributeString(
                "Index", this._id.EffectIndex.ToString());
            writer.WriteAttributeString(
                "EffectType", ((int)this.EffectType).ToString());
            OnWriteXmlElement(writer);
            writer.WriteEndElement();
        }

        #endregion
    }
}
