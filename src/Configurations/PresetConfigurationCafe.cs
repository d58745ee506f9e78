/*
 * Keeps the Cafe platform's effect presets in memory and moves them to and from the preset
 * configuration XML through overrides of the PresetConfiguration base class. ReadPresetItemData
 * sends items of the EffectCafe preset to ReadEffectPresetItem, which deserializes each one and
 * stores it by item name in _effects. WritePresets writes that same collection back under one
 * Preset element, with one PresetItem per effect. A forced defaults load empties the collection,
 * while a non-forced one keeps whatever was already read.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using BraraTia.SoundMaker.Framework.ObjectModel;
using BraraTia.SoundMaker.Framework.Configurations;

namespace BraraTia.SoundMaker.Configurations
{
    /// <summary>
    /// ProjectSettingPresetSetting に関する機能を提供します。
    /// </summary>
    public class PresetConfigurationCafe : PresetConfiguration
    {
        #region static MEMBER

        private const string Platform = "Cafe";
        private const string Version = "0.1.0.0";

        private const string ElementNameOfPresetConfigurationCafe = "PresetConfigurationCafe";
        private const string ElementNameOfEffectPresetCafe = "EffectCafe";

        #endregion MEMBER

        #region public MEMBER

        /// <summary>
        /// Platform and Version are passed to the base class and are the same for every instance.
        /// </summary>
        public PresetConfigurationCafe() : base( Platform, Version ) { }

        public EffectDataCollectionCafe Effects
        {
            get { return _effects; }
        }

        #endregion public MEMBER

        #region private MEMBER

        /// <summary>
        /// Effect presets are kept by name: ReadEffectPresetItem replaces an entry with the same
        /// name, and WriteEffectPreset writes each entry under its Name.
        /// </summary>
        private EffectDataCollectionCafe _effects = new EffectDataCollectionCafe();

        #endregion private MEMBER

        #region PresetConfiguration

        protected override string RootElementName
        {
            get { return ElementNameOfPresetConfigurationCafe; }
        }

        protected override void LoadDefaultsInternal( XmlReaderSettings settings, bool forced )
        {
            // Only a forced load clears the effects; otherwise presets that were already read are
            // kept.
            if ( forced )
            {
                _effects.Clear();
            }
        }

        protected override void ReadPresetItemData( string presetName, string presetItemName, string xml )
        {
            if ( presetName == null ) { throw new ArgumentNullException( "presetName" ); }
            if ( presetItemName == null ) { throw new ArgumentNullException( "presetItemName" ); }
            if ( xml == null ) { throw new ArgumentNullException( "xml" ); }

            // Any preset name other than EffectCafe falls through the switch and is ignored
            // without an error.
            switch ( presetName )
            {
                case ElementNameOfEffectPresetCafe:
                    this.ReadEffectPresetItem( presetItemName, xml );
                    break;
            }
        }

        protected override void WritePresets( XmlWriter writer )
        {
            if ( writer == null ) { throw new ArgumentNullException( "writer" ); }

            this.WriteEffectPreset( writer );
        }
        #endregion PresetConfiguration

        #region private MEMBER

        private void ReadEffectPresetItem( string presetItemName, string xml )
        {
            if ( presetItemName == null ) { throw new ArgumentNullException( "presetItemName" ); }
            if ( xml == null ) { throw new ArgumentNullException( "xml" ); }

            Schemas.XmlEffectData data = this.ReadConfigurationPart<Schemas.XmlEffectData>( xml );
            // A preset item with no effect items is skipped entirely, so an existing entry with
            // the same name is left as it was rather than cleared.
            if ( data.Effects == null || data.Effects.Items == null || data.Effects.Items.Length <= 0 )
            {
                return;
            }
            // The stored name comes from the preset item name, not from the deserialized XML, so
            // later lookups and the written Name attribute agree.
            data.Name = presetItemName;

            // Removing the old entry first lets a later item with a duplicate name replace the
            // earlier one instead of failing on Add.
            if ( _effects.Contains( presetItemName ) )
            {
                _effects.Remove( presetItemName );
            }

            _effects.Add( data );
        }

        private void WriteEffectPreset( XmlWriter writer )
        {
            if ( writer == null ) { throw new ArgumentNullException( "writer" ); }

            // The Name attribute is the same EffectCafe value that ReadPresetItemData dispatches
            // on, so effects written here are read back into _effects.
            writer.WriteStartElement( "nwsp", "Preset", null );
            writer.WriteAttributeString( "Name", ElementNameOfEffectPresetCafe );

            writer.WriteStartElement( "nwsp", "PresetItems", null );

            // An empty collection still writes the Preset element and an empty PresetItems
            // element.
            foreach ( Schemas.XmlEffectData data in _effects )
            {
                this.WriteEffectPresetItem( writer, data.Name, data );
            }

            // The first WriteEndElement closes PresetItems and the second closes Preset, mirroring
            // the two start calls above in reverse order.
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        private void WriteEffectPresetItem( XmlWriter writer, string presetName, Schemas.XmlEffectData data )
        {
            if ( writer == null ) { throw new ArgumentNullException( "writer" ); }
            if ( presetName == null ) { throw new ArgumentNullException( "presetName" ); }
            if ( data == null ) { throw new ArgumentNullException( "data" ); }

            // Each effect becomes one PresetItem whose Name attribute is the effect's name and
            // whose body is the serialized effect data.
            writer.WriteStartElement( "nwsp", "PresetItem", null );
            writer.WriteAttributeString( "Name", presetName );

            this.WriteConfigurationPart<Schemas.XmlEffectData>( writer, data );

            writer.WriteEndElement();
        }

        #endregion private MEMBER
    }
}
