using System.Resources;

namespace BraraTia.SoundMaker.Framework.Resources
{
    /// <summary>
    /// The framework's texts.
    /// </summary>
    public static class MessageResource
    {
        private static readonly ResourceManager Manager =
            new ResourceManager("BraraTia.SoundMaker.Framework.Resources.MessageResource", typeof(MessageResource).Assembly);

        /// <summary>The text "Delete".</summary>
        public static string Command_Edit_Delete_Text
        {
            get { return Manager.GetString("Command_Edit_Delete_Text"); }
        }

        /// <summary>The text "Find...".</summary>
        public static string Command_Edit_Find_Text
        {
            get { return Manager.GetString("Command_Edit_Find_Text"); }
        }

        /// <summary>The text "Import bank of another platform...".</summary>
        public static string Command_File_ImportBank_Text
        {
            get { return Manager.GetString("Command_File_ImportBank_Text"); }
        }

        /// <summary>The text "Import project of another platform...".</summary>
        public static string Command_File_ImportProject_Text
        {
            get { return Manager.GetString("Command_File_ImportProject_Text"); }
        }

        /// <summary>The text "Import sound set of another platform...".</summary>
        public static string Command_File_ImportSoundSet_Text
        {
            get { return Manager.GetString("Command_File_ImportSoundSet_Text"); }
        }

        /// <summary>The text "Open project...".</summary>
        public static string Command_File_OpenProject_Text
        {
            get { return Manager.GetString("Command_File_OpenProject_Text"); }
        }

        /// <summary>The text "Show help".</summary>
        public static string Command_Help_ShowHelp_Text
        {
            get { return Manager.GetString("Command_Help_ShowHelp_Text"); }
        }

        /// <summary>The text "Show viewer help".</summary>
        public static string Command_Help_ShowViewerHelp_Text
        {
            get { return Manager.GetString("Command_Help_ShowViewerHelp_Text"); }
        }

        /// <summary>The text "Open text sequence for wave".</summary>
        public static string Command_Preview_OpenTextSequenceForWave_Text
        {
            get { return Manager.GetString("Command_Preview_OpenTextSequenceForWave_Text"); }
        }

        /// <summary>The text "Output wave file".</summary>
        public static string Command_Preview_OutputWaveFile_Text
        {
            get { return Manager.GetString("Command_Preview_OutputWaveFile_Text"); }
        }

        /// <summary>The text "Pause all".</summary>
        public static string Command_Preview_PauseAll_Text
        {
            get { return Manager.GetString("Command_Preview_PauseAll_Text"); }
        }

        /// <summary>The text "Play (Shift+Space)".</summary>
        public static string Command_Preview_PlayKeySpaceWithShift_Text
        {
            get { return Manager.GetString("Command_Preview_PlayKeySpaceWithShift_Text"); }
        }

        /// <summary>The text "Play".</summary>
        public static string Command_Preview_Play_Text
        {
            get { return Manager.GetString("Command_Preview_Play_Text"); }
        }

        /// <summary>The text "Register on preview bank from panel".</summary>
        public static string Command_Preview_RegisterOnPreviewBankFromPanel_Text
        {
            get { return Manager.GetString("Command_Preview_RegisterOnPreviewBankFromPanel_Text"); }
        }

        /// <summary>The text "Stop all".</summary>
        public static string Command_Preview_StopAll_Text
        {
            get { return Manager.GetString("Command_Preview_StopAll_Text"); }
        }

        /// <summary>The text "Convert".</summary>
        public static string Command_Project_Convert_Text
        {
            get { return Manager.GetString("Command_Project_Convert_Text"); }
        }

        /// <summary>The text "Project settings...".</summary>
        public static string Command_Project_ShowProjectSettings_Text
        {
            get { return Manager.GetString("Command_Project_ShowProjectSettings_Text"); }
        }

        /// <summary>The text "Convert SMF file...".</summary>
        public static string Command_Tool_ConvertSmfFile_Text
        {
            get { return Manager.GetString("Command_Tool_ConvertSmfFile_Text"); }
        }

        /// <summary>The text "Measure wave reference count...".</summary>
        public static string Command_Tool_MeasureWaveReferenceCount_Text
        {
            get { return Manager.GetString("Command_Tool_MeasureWaveReferenceCount_Text"); }
        }

        /// <summary>The text "Reset midi".</summary>
        public static string Command_Tool_ResetMidi_Text
        {
            get { return Manager.GetString("Command_Tool_ResetMidi_Text"); }
        }

        /// <summary>The text "Show options".</summary>
        public static string Command_Tool_ShowOptions_Text
        {
            get { return Manager.GetString("Command_Tool_ShowOptions_Text"); }
        }

        /// <summary>The text "Stop all sounds".</summary>
        public static string Command_Tool_StopAllSounds_Text
        {
            get { return Manager.GetString("Command_Tool_StopAllSounds_Text"); }
        }

        /// <summary>The text "Show effect window".</summary>
        public static string Command_View_ShowEffectWindow_Text
        {
            get { return Manager.GetString("Command_View_ShowEffectWindow_Text"); }
        }

        /// <summary>The text "Show in game window".</summary>
        public static string Command_View_ShowInGameWindow_Text
        {
            get { return Manager.GetString("Command_View_ShowInGameWindow_Text"); }
        }

        /// <summary>The text "Show preview bank window".</summary>
        public static string Command_View_ShowPreviewBankWindow_Text
        {
            get { return Manager.GetString("Command_View_ShowPreviewBankWindow_Text"); }
        }

        /// <summary>The text "Show preview player parameter window".</summary>
        public static string Command_View_ShowPreviewPlayerParameterWindow_Text
        {
            get { return Manager.GetString("Command_View_ShowPreviewPlayerParameterWindow_Text"); }
        }

        /// <summary>The text "Show preview player window".</summary>
        public static string Command_View_ShowPreviewPlayerWindow_Text
        {
            get { return Manager.GetString("Command_View_ShowPreviewPlayerWindow_Text"); }
        }

        /// <summary>The text "Show sequence variable window".</summary>
        public static string Command_View_ShowSequenceVariableWindow_Text
        {
            get { return Manager.GetString("Command_View_ShowSequenceVariableWindow_Text"); }
        }

        /// <summary>The text "Bank files for other platforms".</summary>
        public static string FileFilter_BankFilesforOtherPlatforms
        {
            get { return Manager.GetString("FileFilter_BankFilesforOtherPlatforms"); }
        }

        /// <summary>The text "Sound set files for other platforms".</summary>
        public static string FileFilter_SoundSetFilesforOtherPlatforms
        {
            get { return Manager.GetString("FileFilter_SoundSetFilesforOtherPlatforms"); }
        }

        /// <summary>The text "Find results".</summary>
        public static string Label_FindResult
        {
            get { return Manager.GetString("Label_FindResult"); }
        }

        /// <summary>The text "Measure time (seconds):".</summary>
        public static string Label_MeasureTime
        {
            get { return Manager.GetString("Label_MeasureTime"); }
        }

        /// <summary>The text "Arguments ($(file), $(line)):".</summary>
        public static string Label_OptionEditorArguments
        {
            get { return Manager.GetString("Label_OptionEditorArguments"); }
        }

        /// <summary>The text "Open text sequences in this editor:".</summary>
        public static string Label_OptionEditorUseEditor
        {
            get { return Manager.GetString("Label_OptionEditorUseEditor"); }
        }

        /// <summary>The text "General".</summary>
        public static string Label_OptionGeneral
        {
            get { return Manager.GetString("Label_OptionGeneral"); }
        }

        /// <summary>The text "Space stops a playing preview".</summary>
        public static string Label_OptionKeySpaceToggle
        {
            get { return Manager.GetString("Label_OptionKeySpaceToggle"); }
        }

        /// <summary>The text "Shift+Space stops a playing preview".</summary>
        public static string Label_OptionKeySpaceWithShiftToggle
        {
            get { return Manager.GetString("Label_OptionKeySpaceWithShiftToggle"); }
        }

        /// <summary>The text "Wave references (bank / program / key / velocity: count)".</summary>
        public static string Label_WaveReferenceCount
        {
            get { return Manager.GetString("Label_WaveReferenceCount"); }
        }

        /// <summary>The text "Delete the preset "{0}"?".</summary>
        public static string Message_ConfirmDeletePreset
        {
            get { return Manager.GetString("Message_ConfirmDeletePreset"); }
        }

        /// <summary>The text ""{0}" is a bank of an older format. Import it?".</summary>
        public static string Message_ConfirmImportLegacyBank
        {
            get { return Manager.GetString("Message_ConfirmImportLegacyBank"); }
        }

        /// <summary>The text ""{0}" is a sound project of an older format. Import it?".</summary>
        public static string Message_ConfirmImportLegacySoundProject
        {
            get { return Manager.GetString("Message_ConfirmImportLegacySoundProject"); }
        }

        /// <summary>The text ""{0}" is a sound set of an older format. Import it?".</summary>
        public static string Message_ConfirmImportLegacySoundSet
        {
            get { return Manager.GetString("Message_ConfirmImportLegacySoundSet"); }
        }

        /// <summary>The text "The preset "{0}" exists. Overwrite it?".</summary>
        public static string Message_ConfirmOverwritePreset
        {
            get { return Manager.GetString("Message_ConfirmOverwritePreset"); }
        }

        /// <summary>The text "Editor not found.".</summary>
        public static string Message_EditorNotFound
        {
            get { return Manager.GetString("Message_EditorNotFound"); }
        }

        /// <summary>The text "Failed to convert the SMF file {0}.".</summary>
        public static string Message_FailedToConvertSmfFile
        {
            get { return Manager.GetString("Message_FailedToConvertSmfFile"); }
        }

        /// <summary>The text "Failed to convert text sequence.".</summary>
        public static string Message_FailedToConvertTextSequence
        {
            get { return Manager.GetString("Message_FailedToConvertTextSequence"); }
        }

        /// <summary>The text "Failed to play sound.".</summary>
        public static string Message_FailedToPlaySound
        {
            get { return Manager.GetString("Message_FailedToPlaySound"); }
        }

        /// <summary>The text "The path holds a character that a path may not hold."</summary>
        public static string Message_InvalidFilePath
        {
            get { return Manager.GetString("Message_InvalidFilePath"); }
        }

        /// <summary>The text "Sending the sound archive...".</summary>
        public static string Message_SendingSoundArchive
        {
            get { return Manager.GetString("Message_SendingSoundArchive"); }
        }

        /// <summary>The text "The start label "{0}" was not found in the sequence.".</summary>
        public static string Message_SequenceStartLabelNotFound
        {
            get { return Manager.GetString("Message_SequenceStartLabelNotFound"); }
        }

        /// <summary>The text "The bank "{0}" was not found.".</summary>
        public static string Message_TargetBankNotFound
        {
            get { return Manager.GetString("Message_TargetBankNotFound"); }
        }

        /// <summary>The text "The file "{0}" was not found.".</summary>
        public static string Message_TargetFileNotFound
        {
            get { return Manager.GetString("Message_TargetFileNotFound"); }
        }

        /// <summary>The text "Unknown error.".</summary>
        public static string Message_UnknownError
        {
            get { return Manager.GetString("Message_UnknownError"); }
        }

        /// <summary>The text "Effect".</summary>
        public static string ToolWindowName_Effect
        {
            get { return Manager.GetString("ToolWindowName_Effect"); }
        }

        /// <summary>The text "In game".</summary>
        public static string ToolWindowName_InGame
        {
            get { return Manager.GetString("ToolWindowName_InGame"); }
        }

        /// <summary>The text "Preview bank".</summary>
        public static string ToolWindowName_PreviewBank
        {
            get { return Manager.GetString("ToolWindowName_PreviewBank"); }
        }

        /// <summary>The text "Preview player".</summary>
        public static string ToolWindowName_PreviewPlayer
        {
            get { return Manager.GetString("ToolWindowName_PreviewPlayer"); }
        }

        /// <summary>The text "Preview player parameter".</summary>
        public static string ToolWindowName_PreviewPlayerParameter
        {
            get { return Manager.GetString("ToolWindowName_PreviewPlayerParameter"); }
        }

        /// <summary>The text "Sequence variable".</summary>
        public static string ToolWindowName_SequenceVariable
        {
            get { return Manager.GetString("ToolWindowName_SequenceVariable"); }
        }
    }
}
