/*
 * Declares the preview commands as static readonly Command instances. Each is built from an
 * identifier string and a localized name, then given menu text and, for most of them, a tooltip,
 * an icon and a shortcut label. The class keeps no hand-written list: the Commands property hands
 * the class type to ObjectFinder with field and property binding flags, so the commands are found
 * by reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Core.Drawing;
using BraraTia.SoundFoundation.Core.Reflection;
using BraraTia.SoundMaker.Framework.Windows;
using BraraTia.SoundMaker.Resources;

namespace BraraTia.SoundMaker.Commands
{
    public static class PreviewCafeCommands
    {
        /// <summary>
        /// Every icon in this class goes through MakeNewTransparent with the shared
        /// UIServiceBase.TransparentColor, so all preview icons use one transparent color. This
        /// command has no shortcut label.
        /// </summary>
        public static readonly Command RunSoundPlayer
           = new Command("Preview.RunSoundPlayer", MessageResource.Command_Preview_RunSoundPlayer_Name)
           {
               Text = MessageResource.Command_Preview_RunSoundPlayer_Text,
               ToolTipText = MessageResource.Command_Preview_RunSoundPlayer_ToolTipText,
               Image =
                       ImageResource.BitmapIconRunSoundPlayer.MakeNewTransparent(UIServiceBase.TransparentColor)
           };

        /// <summary>
        /// This is the only command here with no tooltip, icon or shortcut label; it sets Text
        /// alone.
        /// </summary>
        public static readonly Command ShutdownSoundPlayer
            = new Command("Preview.ShutdownSoundPlayer", MessageResource.Command_Preview_ShutdownSoundPlayer_Name)
            {
                Text = MessageResource.Command_Preview_ShutdownSoundPlayer_Text
            };

        public static readonly Command RunPCSoundPlayer
           = new Command("Preview.RunPCSoundPlayer", MessageResource.Command_Preview_RunPCSoundPlayer_Name)
           {
               Text = MessageResource.Command_Preview_RunPCSoundPlayer_Text,
               ToolTipText = MessageResource.Command_Preview_RunPCSoundPlayer_ToolTipText,
               Image =
                        ImageResource.BitmapIconRunPCSoundPlayer.MakeNewTransparent(UIServiceBase.TransparentColor)
           };

        /// <summary>
        /// The identifier string, Preview.ConnectToViewer, differs from the field name. This
        /// command shares the F6 label with DisconnectFromSoundPlayer below.
        /// </summary>
        public static readonly Command ConnectToSoundPlayer
            = new Command("Preview.ConnectToViewer", MessageResource.Command_Preview_ConnectToApp_Name)
            {
                Text = MessageResource.Command_Preview_ConnectToApp_Text,
                ToolTipText = MessageResource.Command_Preview_ConnectToApp_ToolTipText,
                Image =
                        ImageResource.BitmapIconConnectToWiiUApp.MakeNewTransparent(UIServiceBase.TransparentColor),
                ShortcutKeyText = "F6"
            };

        public static readonly Command DisconnectFromSoundPlayer
            = new Command("Preview.DisconnectFromViewer", MessageResource.Command_Preview_DisconnectFromApp_Name)
            {
                Text = MessageResource.Command_Preview_DisconnectFromApp_Text,
                ToolTipText = MessageResource.Command_Preview_DisconnectFromApp_ToolTipText,
                Image =
                        ImageResource.BitmapIconDisconnectFromWiiUApp.MakeNewTransparent(UIServiceBase.TransparentColor),
                ShortcutKeyText = "F6"
            };

        /// <summary>
        /// The PC connect and disconnect pair likewise share one label, Shift+F6, and each has its
        /// own PCViewer identifier.
        /// </summary>
        public static readonly Command ConnectToPCViewer
            = new Command("Preview.ConnectToPCViewer", MessageResource.Command_Preview_ConnectToAppPC_Name)
            {
                Text = MessageResource.Command_Preview_ConnectToAppPC_Text,
                ToolTipText = MessageResource.Command_Preview_ConnectToAppPC_ToolTipText,
                Image =
                        ImageResource.BitmapIconConnectToSoundPlayer.MakeNewTransparent(UIServiceBase.TransparentColor),
                ShortcutKeyText = "Shift+F6"
            };

        public static readonly Command DisconnectFromPCViewer
            = new Command("Preview.DisconnectFromPCViewer", MessageResource.Command_Preview_DisconnectFromAppPC_Name)
            {
                Text = MessageResource.Command_Preview_DisconnectFromAppPC_Text,
                ToolTipText = MessageResource.Command_Preview_DisconnectFromAppPC_ToolTipText,
                Image =
                        ImageResource.BitmapIconDisconnectFromSoundPlayer.MakeNewTransparent(UIServiceBase.TransparentColor),
                ShortcutKeyText = "Shift+F6"
            };

        public static IEnumerable<Command> Commands
        {
            get
            {
                // GetProperty | GetField lets the lookup consider both fields and properties of
                // this type. Picking out the Command values among them is left to ObjectFinder.
                return ObjectFinder.FindStaticValues<Command>(typeof(PreviewCafeCommands),
                    BindingFlags.GetProperty | BindingFlags.GetField);
            }
        }
    }
}
