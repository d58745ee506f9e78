namespace BraraTia.SoundMaker.Resources {
    using System;
    
    
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列を検索したりするなどします。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder という、ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MessageResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessageResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BraraTia.SoundMaker.Resources.MessageResource", typeof(MessageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべての検索リソースに対して、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   このリソース クラスを使用して、厳密に型指定された検索を行います。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ConnectToApp_Name へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ConnectToApp_Name {
            get {
                return ResourceManager.GetString("Command_Preview_ConnectToApp_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ConnectToApp_Text へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ConnectToApp_Text {
            get {
                return ResourceManager.GetString("Command_Preview_ConnectToApp_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ConnectToApp_ToolTipText へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ConnectToApp_ToolTipText {
            get {
                return ResourceManager.GetString("Command_Preview_ConnectToApp_ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ConnectToAppPC_Name へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ConnectToAppPC_Name {
            get {
                return ResourceManager.GetString("Command_Preview_ConnectToAppPC_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ConnectToAppPC_Text へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ConnectToAppPC_Text {
            get {
                return ResourceManager.GetString("Command_Preview_ConnectToAppPC_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ConnectToAppPC_ToolTipText へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ConnectToAppPC_ToolTipText {
            get {
                return ResourceManager.GetString("Command_Preview_ConnectToAppPC_ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ConnectToSoundPlayer_Name へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ConnectToSoundPlayer_Name {
            get {
                return ResourceManager.GetString("Command_Preview_ConnectToSoundPlayer_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ConnectToSoundPlayer_Text へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ConnectToSoundPlayer_Text {
            get {
                return ResourceManager.GetString("Command_Preview_ConnectToSoundPlayer_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ConnectToSoundPlayer_ToolTipText へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ConnectToSoundPlayer_ToolTipText {
            get {
                return ResourceManager.GetString("Command_Preview_ConnectToSoundPlayer_ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ConnectToSoundPlayerPC_Name へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ConnectToSoundPlayerPC_Name {
            get {
                return ResourceManager.GetString("Command_Preview_ConnectToSoundPlayerPC_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ConnectToSoundPlayerPC_Text へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ConnectToSoundPlayerPC_Text {
            get {
                return ResourceManager.GetString("Command_Preview_ConnectToSoundPlayerPC_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ConnectToSoundPlayerPC_ToolTipText へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ConnectToSoundPlayerPC_ToolTipText {
            get {
                return ResourceManager.GetString("Command_Preview_ConnectToSoundPlayerPC_ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_DisconnectFromApp_Name へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_DisconnectFromApp_Name {
            get {
                return ResourceManager.GetString("Command_Preview_DisconnectFromApp_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_DisconnectFromApp_Text へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_DisconnectFromApp_Text {
            get {
                return ResourceManager.GetString("Command_Preview_DisconnectFromApp_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_DisconnectFromApp_ToolTipText へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_DisconnectFromApp_ToolTipText {
            get {
                return ResourceManager.GetString("Command_Preview_DisconnectFromApp_ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_DisconnectFromAppPC_Name へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_DisconnectFromAppPC_Name {
            get {
                return ResourceManager.GetString("Command_Preview_DisconnectFromAppPC_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_DisconnectFromAppPC_Text へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_DisconnectFromAppPC_Text {
            get {
                return ResourceManager.GetString("Command_Preview_DisconnectFromAppPC_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_DisconnectFromAppPC_ToolTipText へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_DisconnectFromAppPC_ToolTipText {
            get {
                return ResourceManager.GetString("Command_Preview_DisconnectFromAppPC_ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_DisconnectFromSoundPlayer_Name へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_DisconnectFromSoundPlayer_Name {
            get {
                return ResourceManager.GetString("Command_Preview_DisconnectFromSoundPlayer_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_DisconnectFromSoundPlayer_Text へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_DisconnectFromSoundPlayer_Text {
            get {
                return ResourceManager.GetString("Command_Preview_DisconnectFromSoundPlayer_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_DisconnectFromSoundPlayer_ToolTipText へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_DisconnectFromSoundPlayer_ToolTipText {
            get {
                return ResourceManager.GetString("Command_Preview_DisconnectFromSoundPlayer_ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_DisconnectFromSoundPlayerPC_Name へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_DisconnectFromSoundPlayerPC_Name {
            get {
                return ResourceManager.GetString("Command_Preview_DisconnectFromSoundPlayerPC_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_DisconnectFromSoundPlayerPC_Text へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_DisconnectFromSoundPlayerPC_Text {
            get {
                return ResourceManager.GetString("Command_Preview_DisconnectFromSoundPlayerPC_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_DisconnectFromSoundPlayerPC_ToolTipText へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_DisconnectFromSoundPlayerPC_ToolTipText {
            get {
                return ResourceManager.GetString("Command_Preview_DisconnectFromSoundPlayerPC_ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_RunPCSoundPlayer_Name へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_RunPCSoundPlayer_Name {
            get {
                return ResourceManager.GetString("Command_Preview_RunPCSoundPlayer_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_RunPCSoundPlayer_Text へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_RunPCSoundPlayer_Text {
            get {
                return ResourceManager.GetString("Command_Preview_RunPCSoundPlayer_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_RunPCSoundPlayer_ToolTipText へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_RunPCSoundPlayer_ToolTipText {
            get {
                return ResourceManager.GetString("Command_Preview_RunPCSoundPlayer_ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_RunSoundPlayer_Name へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_RunSoundPlayer_Name {
            get {
                return ResourceManager.GetString("Command_Preview_RunSoundPlayer_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_RunSoundPlayer_Text へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_RunSoundPlayer_Text {
            get {
                return ResourceManager.GetString("Command_Preview_RunSoundPlayer_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_RunSoundPlayer_ToolTipText へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_RunSoundPlayer_ToolTipText {
            get {
                return ResourceManager.GetString("Command_Preview_RunSoundPlayer_ToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ShutdownSoundPlayer_Name へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ShutdownSoundPlayer_Name {
            get {
                return ResourceManager.GetString("Command_Preview_ShutdownSoundPlayer_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_Preview_ShutdownSoundPlayer_Text へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_Preview_ShutdownSoundPlayer_Text {
            get {
                return ResourceManager.GetString("Command_Preview_ShutdownSoundPlayer_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_SndEdit_Transfer_Name へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_SndEdit_Transfer_Name {
            get {
                return ResourceManager.GetString("Command_SndEdit_Transfer_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Command_SndEdit_Transfer_Text へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Command_SndEdit_Transfer_Text {
            get {
                return ResourceManager.GetString("Command_SndEdit_Transfer_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい FileFilter_ProjectFilesforOtherPlatforms へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileFilter_ProjectFilesforOtherPlatforms {
            get {
                return ResourceManager.GetString("FileFilter_ProjectFilesforOtherPlatforms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい HeaderText_AuxCSend へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeaderText_AuxCSend {
            get {
                return ResourceManager.GetString("HeaderText_AuxCSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい HeaderText_RemoteFilter へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeaderText_RemoteFilter {
            get {
                return ResourceManager.GetString("HeaderText_RemoteFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい HeaderText_SndEdit へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeaderText_SndEdit {
            get {
                return ResourceManager.GetString("HeaderText_SndEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい HeaderText_SndEditEnabled へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeaderText_SndEditEnabled {
            get {
                return ResourceManager.GetString("HeaderText_SndEditEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい HeaderText_TrackAuxCSend へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeaderText_TrackAuxCSend {
            get {
                return ResourceManager.GetString("HeaderText_TrackAuxCSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_BiquadType_Bpf1024 へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_BiquadType_Bpf1024 {
            get {
                return ResourceManager.GetString("Label_BiquadType_Bpf1024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_BiquadType_Bpf2048 へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_BiquadType_Bpf2048 {
            get {
                return ResourceManager.GetString("Label_BiquadType_Bpf2048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_BiquadType_Bpf512 へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_BiquadType_Bpf512 {
            get {
                return ResourceManager.GetString("Label_BiquadType_Bpf512", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_BiquadType_Hpf へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_BiquadType_Hpf {
            get {
                return ResourceManager.GetString("Label_BiquadType_Hpf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_BiquadType_Lpf へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_BiquadType_Lpf {
            get {
                return ResourceManager.GetString("Label_BiquadType_Lpf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_BiquadType_Off へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_BiquadType_Off {
            get {
                return ResourceManager.GetString("Label_BiquadType_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_ConvertSmfFileDialog_DestinationFile へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_ConvertSmfFileDialog_DestinationFile {
            get {
                return ResourceManager.GetString("Label_ConvertSmfFileDialog_DestinationFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_ConvertSmfFileDialog_DestinationFolder へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_ConvertSmfFileDialog_DestinationFolder {
            get {
                return ResourceManager.GetString("Label_ConvertSmfFileDialog_DestinationFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectEarlyMode_Cavern へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectEarlyMode_Cavern {
            get {
                return ResourceManager.GetString("Label_EffectEarlyMode_Cavern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectEarlyMode_Hall へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectEarlyMode_Hall {
            get {
                return ResourceManager.GetString("Label_EffectEarlyMode_Hall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectEarlyMode_LargeRoom へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectEarlyMode_LargeRoom {
            get {
                return ResourceManager.GetString("Label_EffectEarlyMode_LargeRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectEarlyMode_None へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectEarlyMode_None {
            get {
                return ResourceManager.GetString("Label_EffectEarlyMode_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectEarlyMode_SmallRoom へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectEarlyMode_SmallRoom {
            get {
                return ResourceManager.GetString("Label_EffectEarlyMode_SmallRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectFusedMode_Cavernous へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectFusedMode_Cavernous {
            get {
                return ResourceManager.GetString("Label_EffectFusedMode_Cavernous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectFusedMode_Hall へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectFusedMode_Hall {
            get {
                return ResourceManager.GetString("Label_EffectFusedMode_Hall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectFusedMode_LargeRoom へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectFusedMode_LargeRoom {
            get {
                return ResourceManager.GetString("Label_EffectFusedMode_LargeRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectFusedMode_MetalTank へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectFusedMode_MetalTank {
            get {
                return ResourceManager.GetString("Label_EffectFusedMode_MetalTank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectFusedMode_OldAxfx へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectFusedMode_OldAxfx {
            get {
                return ResourceManager.GetString("Label_EffectFusedMode_OldAxfx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectFusedMode_SmallRoom へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectFusedMode_SmallRoom {
            get {
                return ResourceManager.GetString("Label_EffectFusedMode_SmallRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectLateMode_Cavern へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectLateMode_Cavern {
            get {
                return ResourceManager.GetString("Label_EffectLateMode_Cavern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectLateMode_Hall へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectLateMode_Hall {
            get {
                return ResourceManager.GetString("Label_EffectLateMode_Hall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectLateMode_Maximun へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectLateMode_Maximun {
            get {
                return ResourceManager.GetString("Label_EffectLateMode_Maximun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectLateMode_MetalCorridor へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectLateMode_MetalCorridor {
            get {
                return ResourceManager.GetString("Label_EffectLateMode_MetalCorridor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectLateMode_Room へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectLateMode_Room {
            get {
                return ResourceManager.GetString("Label_EffectLateMode_Room", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectType_Chorus へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectType_Chorus {
            get {
                return ResourceManager.GetString("Label_EffectType_Chorus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectType_Delay へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectType_Delay {
            get {
                return ResourceManager.GetString("Label_EffectType_Delay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectType_MultiChannelChorus へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectType_MultiChannelChorus {
            get {
                return ResourceManager.GetString("Label_EffectType_MultiChannelChorus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectType_MultiChannelChorus_Short へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectType_MultiChannelChorus_Short {
            get {
                return ResourceManager.GetString("Label_EffectType_MultiChannelChorus_Short", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectType_MultiChannelDelay へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectType_MultiChannelDelay {
            get {
                return ResourceManager.GetString("Label_EffectType_MultiChannelDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectType_MultiChannelDelay_Short へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectType_MultiChannelDelay_Short {
            get {
                return ResourceManager.GetString("Label_EffectType_MultiChannelDelay_Short", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectType_MultiChannelReverb へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectType_MultiChannelReverb {
            get {
                return ResourceManager.GetString("Label_EffectType_MultiChannelReverb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectType_MultiChannelReverb_Short へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectType_MultiChannelReverb_Short {
            get {
                return ResourceManager.GetString("Label_EffectType_MultiChannelReverb_Short", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectType_NoEffect へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectType_NoEffect {
            get {
                return ResourceManager.GetString("Label_EffectType_NoEffect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectType_ReverbHi へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectType_ReverbHi {
            get {
                return ResourceManager.GetString("Label_EffectType_ReverbHi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_EffectType_ReverbStd へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_EffectType_ReverbStd {
            get {
                return ResourceManager.GetString("Label_EffectType_ReverbStd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_FileCount へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_FileCount {
            get {
                return ResourceManager.GetString("Label_FileCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_FileCountOverMaxCount へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_FileCountOverMaxCount {
            get {
                return ResourceManager.GetString("Label_FileCountOverMaxCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_ItemCount へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_ItemCount {
            get {
                return ResourceManager.GetString("Label_ItemCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_ItemCountOverMaxCount へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_ItemCountOverMaxCount {
            get {
                return ResourceManager.GetString("Label_ItemCountOverMaxCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_MemoryUsage へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_MemoryUsage {
            get {
                return ResourceManager.GetString("Label_MemoryUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_MemoryUsageOutOfMemory へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_MemoryUsageOutOfMemory {
            get {
                return ResourceManager.GetString("Label_MemoryUsageOutOfMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_NewPresetName へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_NewPresetName {
            get {
                return ResourceManager.GetString("Label_NewPresetName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_OutputWaveFileDialog_DestinationFile へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_OutputWaveFileDialog_DestinationFile {
            get {
                return ResourceManager.GetString("Label_OutputWaveFileDialog_DestinationFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_OutputWaveFileDialog_DestinationFolder へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_OutputWaveFileDialog_DestinationFolder {
            get {
                return ResourceManager.GetString("Label_OutputWaveFileDialog_DestinationFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_PreviewPlayerParameter へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_PreviewPlayerParameter {
            get {
                return ResourceManager.GetString("Label_PreviewPlayerParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_SeqVariable_Global へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_SeqVariable_Global {
            get {
                return ResourceManager.GetString("Label_SeqVariable_Global", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_SeqVariable_Local へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_SeqVariable_Local {
            get {
                return ResourceManager.GetString("Label_SeqVariable_Local", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_SeqVariable_PathGlobal へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_SeqVariable_PathGlobal {
            get {
                return ResourceManager.GetString("Label_SeqVariable_PathGlobal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_SeqVariable_PathLocal へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_SeqVariable_PathLocal {
            get {
                return ResourceManager.GetString("Label_SeqVariable_PathLocal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_SeqVariable_PathTrack へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_SeqVariable_PathTrack {
            get {
                return ResourceManager.GetString("Label_SeqVariable_PathTrack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Label_SeqVariable_Track へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Label_SeqVariable_Track {
            get {
                return ResourceManager.GetString("Label_SeqVariable_Track", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい MenuText_MIDI_None へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string MenuText_MIDI_None {
            get {
                return ResourceManager.GetString("MenuText_MIDI_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい MenuText_SequenceVariable_AutoWriteOff へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string MenuText_SequenceVariable_AutoWriteOff {
            get {
                return ResourceManager.GetString("MenuText_SequenceVariable_AutoWriteOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい MenuText_SequenceVariable_AutoWriteOn へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string MenuText_SequenceVariable_AutoWriteOn {
            get {
                return ResourceManager.GetString("MenuText_SequenceVariable_AutoWriteOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい MenuText_SequenceVariable_SyncAuto1000ms へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string MenuText_SequenceVariable_SyncAuto1000ms {
            get {
                return ResourceManager.GetString("MenuText_SequenceVariable_SyncAuto1000ms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい MenuText_SequenceVariable_SyncAuto100ms へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string MenuText_SequenceVariable_SyncAuto100ms {
            get {
                return ResourceManager.GetString("MenuText_SequenceVariable_SyncAuto100ms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい MenuText_SequenceVariable_SyncAuto500ms へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string MenuText_SequenceVariable_SyncAuto500ms {
            get {
                return ResourceManager.GetString("MenuText_SequenceVariable_SyncAuto500ms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい MenuText_SequenceVariable_SyncAuto50ms へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string MenuText_SequenceVariable_SyncAuto50ms {
            get {
                return ResourceManager.GetString("MenuText_SequenceVariable_SyncAuto50ms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい MenuText_SequenceVariable_SyncNone へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string MenuText_SequenceVariable_SyncNone {
            get {
                return ResourceManager.GetString("MenuText_SequenceVariable_SyncNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Message_CanNotAddAACFileTrack へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_CanNotAddAACFileTrack {
            get {
                return ResourceManager.GetString("Message_CanNotAddAACFileTrack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Message_ConfirmEnvironmentVariable へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_ConfirmEnvironmentVariable {
            get {
                return ResourceManager.GetString("Message_ConfirmEnvironmentVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Message_FailedToConnectApp へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_FailedToConnectApp {
            get {
                return ResourceManager.GetString("Message_FailedToConnectApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Message_MustNotBeRootDirectory へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_MustNotBeRootDirectory {
            get {
                return ResourceManager.GetString("Message_MustNotBeRootDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Message_NotAACFileFormat へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_NotAACFileFormat {
            get {
                return ResourceManager.GetString("Message_NotAACFileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Message_RunPCSoundPlayer へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_RunPCSoundPlayer {
            get {
                return ResourceManager.GetString("Message_RunPCSoundPlayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Message_RunSoundPlayer へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_RunSoundPlayer {
            get {
                return ResourceManager.GetString("Message_RunSoundPlayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の型に対して、名前が System.String と等しい Message_ThisControlIsViewerOnly へ変換されるローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_ThisControlIsViewerOnly {
            get {
                return ResourceManager.GetString("Message_ThisControlIsViewerOnly", resourceCulture);
            }
        }
    }
}
