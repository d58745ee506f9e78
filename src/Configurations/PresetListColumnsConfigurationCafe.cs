/*
 * Registers the Cafe platform's preset list column settings with the
 * PresetListColumnsConfiguration base class, supplying only a fixed platform name and version, so
 * all behaviour comes from the base.
 */
using System;

using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.ObjectModel;
using BraraTia.SoundMaker.Framework.Configurations;

namespace BraraTia.SoundMaker.Configurations
{
    /// <summary>
    /// PresetListColumnsSetting に関する機能を提供します。
    /// </summary>
    public class PresetListColumnsConfigurationCafe : PresetListColumnsConfiguration
    {
        #region static MEMBER

        private const string Platform = "Cafe";
        private const string Version = "1.0.0.0";

        #endregion MEMBER

        #region public MEMBER

        public PresetListColumnsConfigurationCafe() : base( Platform, Version ) { }

        #endregion public MEMBER
    }
}
