/*
 * Moves effect settings between the XML effect data and a collection of per-bus preview parameter
 * sets. The constructor builds three lookup tables covering eight effect types: XML class to
 * effect type, effect type to XML class, and effect type to converter. Apply walks the XML
 * effects, finds the parameter set by bus and index, selects the effect type in that set and lets
 * the matching converter copy the values in. Extract does the reverse, building one fresh XML
 * effect for each parameter set from its selected parameter. The static helpers build a throwaway
 * instance for a single call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MELRATRO;
using SoundConfig = BraraTia.SoundMaker.Configurations.Schemas;
using BraraTia.SoundMaker.Configurations.Schemas;

namespace BraraTia.SoundMaker.Preview.Configurations
{
    public class EffectDataApplierCafe
    {
        #region プロパティ

        /// <summary>
        /// Maps an XML effect class to its effect type; Apply matches on the exact runtime class,
        /// so a subclass that is not listed here is skipped.
        /// </summary>
        private Dictionary<Type, ProtocolSound.ToolSoundEffectType> _dataTypes;
        /// <summary>
        /// Reverse of _dataTypes; Extract uses it to choose which XML class to instantiate for a
        /// parameter's effect type.
        /// </summary>
        private Dictionary<ProtocolSound.ToolSoundEffectType, Type> _xmlDataTypes;
        /// <summary>
        /// One converter instance per effect type, shared by every call on this applier.
        /// </summary>
        private Dictionary<ProtocolSound.ToolSoundEffectType, EffectConverterCafe> _dataConverters;
        /// <summary>
        /// Target of Apply and source of Extract; it is indexed by EffectIDCafe and enumerated as
        /// EffectParameterSetCafe items.
        /// </summary>
        private EffectParameterCollectionCafe _parameterSets;

        #endregion

        #region メソッド

        /// <summary>
        /// Throws ArgumentNullException for a null collection; because Dictionary.Add throws on a
        /// duplicate key, each table must list each type only once.
        /// </summary>
        public EffectDataApplierCafe(
            EffectParameterCollectionCafe parameterSets)
        {
            if (parameterSets == null) { throw new ArgumentNullException("parameterSets"); }

            _parameterSets = parameterSets;

            // XMLデータの型からエフェクトタイプを取得するために必要な対応表を作る
            _dataTypes = new Dictionary<Type, ProtocolSound.ToolSoundEffectType>();

            _dataTypes.Add(typeof(SoundConfig.XmlNoEffect), ProtocolSound.ToolSoundEffectType.NoEffect);
            _dataTypes.Add(typeof(SoundConfig.XmlReverbHi), ProtocolSound.ToolSoundEffectType.ReverbHi);
            _dataTypes.Add(typeof(SoundConfig.XmlReverbStd), ProtocolSound.ToolSoundEffectType.ReverbStd);
            _dataTypes.Add(typeof(SoundConfig.XmlChorus), ProtocolSound.ToolSoundEffectType.Chorus);
            _dataTypes.Add(typeof(SoundConfig.XmlDelay), ProtocolSound.ToolSoundEffectType.Delay);
            _dataTypes.Add(typeof(SoundConfig.XmlMultiChannelReverb), ProtocolSound.ToolSoundEffectType.MultiChannelReverb);
            _dataTypes.Add(typeof(SoundConfig.XmlMultiChannelChorus), ProtocolSound.ToolSoundEffectType.MultiChannelChorus);
            _dataTypes.Add(typeof(SoundConfig.XmlMultiChannelDelay), ProtocolSound.ToolSoundEffectType.MultiChannelDelay);

            // エフェクトタイプからXMLデータの型を取得するために必要な対応表を作る
            _xmlDataTypes = new Dictionary<ProtocolSound.ToolSoundEffectType, Type>();

            _xmlDataTypes.Add(ProtocolSound.ToolSoundEffectType.NoEffect, typeof(SoundConfig.XmlNoEffect));
            _xmlDataTypes.Add(ProtocolSound.ToolSoundEffectType.ReverbHi, typeof(SoundConfig.XmlReverbHi));
            _xmlDataTypes.Add(ProtocolSound.ToolSoundEffectType.ReverbStd, typeof(SoundConfig.XmlReverbStd));
            _xmlDataTypes.Add(ProtocolSound.ToolSoundEffectType.Chorus, typeof(SoundConfig.XmlChorus));
            _xmlDataTypes.Add(ProtocolSound.ToolSoundEffectType.Delay, typeof(SoundConfig.XmlDelay));
            _xmlDataTypes.Add(ProtocolSound.ToolSoundEffectType.MultiChannelReverb, typeof(SoundConfig.XmlMultiChannelReverb));
            _xmlDataTypes.Add(ProtocolSound.ToolSoundEffectType.MultiChannelChorus, typeof(SoundConfig.XmlMultiChannelChorus));
            _xmlDataTypes.Add(ProtocolSound.ToolSoundEffectType.MultiChannelDelay, typeof(SoundConfig.XmlMultiChannelDelay));

            // エフェクトタイプとコンバータを合致させるために必要な対応表を作る
            _dataConverters = new Dictionary<ProtocolSound.ToolSoundEffectType, EffectConverterCafe>();

            _dataConverters.Add(ProtocolSound.ToolSoundEffectType.NoEffect, new NoEffectConverterCafe());
            _dataConverters.Add(ProtocolSound.ToolSoundEffectType.ReverbHi, new ReverbHiConverterCafe());
            _dataConverters.Add(ProtocolSound.ToolSoundEffectType.ReverbStd, new ReverbStdConverterCafe());
            _dataConverters.Add(ProtocolSound.ToolSoundEffectType.Chorus, new ChorusConverterCafe());
            _dataConverters.Add(ProtocolSound.ToolSoundEffectType.Delay, new DelayConverterCafe());
            _dataConverters.Add(ProtocolSound.ToolSoundEffectType.MultiChannelReverb, new MultiChannelReverbConverterCafe());
            _dataConverters.Add(ProtocolSound.ToolSoundEffectType.MultiChannelChorus, new MultiChannelChorusConverterCafe());
            _dataConverters.Add(ProtocolSound.ToolSoundEffectType.MultiChannelDelay, new MultiChannelDelayConverterCafe());
        }

        /// <summary>
        /// Convenience wrapper; the three tables are rebuilt on every call, so repeated work on one
        /// collection costs less through a single instance.
        /// </summary>
        public static void Apply(
            EffectParameterCollectionCafe parameterSets, SoundConfig.XmlEffectData xmlData)
        {
            new EffectDataApplierCafe(parameterSets).Apply(xmlData);
        }

        /// <summary>
        /// Same one-shot pattern as the static Apply, running Extract instead.
        /// </summary>
        public static void Extract(
            EffectParameterCollectionCafe parameterSets, SoundConfig.XmlEffectData xmlData)
        {
            new EffectDataApplierCafe(parameterSets).Extract(xmlData);
        }

        /// <summary>
        /// For each XML effect, the bus type and index form the key of the parameter set to update.
        /// </summary>
        public void Apply(SoundConfig.XmlEffectData xmlData)
        {
            ProtocolSound.ToolSoundEffectType effectType;
            EffectParameterSetCafe parameterSet;

            if (xmlData == null) { throw new ArgumentNullException("xmlData"); }
            // A missing Effects element leaves every parameter set unchanged instead of throwing.
            if (xmlData.Effects == null) { return; }

            foreach (SoundConfig.XmlEffect currentEffect in xmlData.Effects.Items)
            {
                // XML Schemaのデータ型からエフェクトタイプを判別する
                if (!_dataTypes.ContainsKey(currentEffect.GetType())) { continue; }

                // Unknown XML classes were skipped just above, so this lookup cannot fail.
                effectType = _dataTypes[currentEffect.GetType()];

                // All eight types have converters, so this check only matters if the tables stop
                // matching each other.
                if (!_dataConverters.ContainsKey(effectType)) { continue; }

                // エフェクトパラメータの設定を設定する
                parameterSet = _parameterSets[EffectIDConverterCafe.Convert(currentEffect)];
                // Select must run before the converter, because the converter writes into
                // Selected, which has to be the parameter object of this XML effect's type.
                parameterSet.Select(effectType);

                _dataConverters[effectType].Apply(currentEffect, parameterSet.Selected);
            }
        }

        /// <summary>
        /// Replaces xmlData.Effects.Items with one new XML effect per parameter set, in the
        /// collection's enumeration order, dropping whatever items were there before; unlike Apply,
        /// Effects must already exist here.
        /// </summary>
        public void Extract(SoundConfig.XmlEffectData xmlData)
        {
            if (xmlData == null) { throw new ArgumentNullException("xmlData"); }

            List<SoundConfig.XmlEffect> dataList = new List<SoundConfig.XmlEffect>();
            SoundConfig.XmlEffect xmlEffect;

            foreach (EffectParameterSetCafe currentData in _parameterSets)
            {
                // Activator.CreateInstance uses the XML class's parameterless constructor; direct
                // indexing means an effect type missing from the tables throws
                // KeyNotFoundException.
                xmlEffect = Activator.CreateInstance(
                    _xmlDataTypes[currentData.Selected.EffectType]) as SoundConfig.XmlEffect;

                // The converter copies the selected parameter's values into the freshly created
                // XML object.
                _dataConverters[currentData.Selected.EffectType].Extract(
                    currentData.Selected, xmlEffect);

                dataList.Add(xmlEffect);
            }

            xmlData.Effects.Items = dataList.ToArray();
        }

        #endregion
    }
}
