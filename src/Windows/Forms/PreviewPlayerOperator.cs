/*
 * Static helpers that send preview actions from the UI to preview players held by the main
 * window's "PreviewPlayer" tool page. Play chooses its path by component type: stream sounds get a
 * play-mute parameter added for the duration of the call, and playback errors are shown as message
 * boxes. MuteChannel acts on the selected player. SetParameter goes to whichever player the panel
 * associates with the given sound.
 */
using System;
using System.Windows.Forms;

using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Framework.Windows.Controls;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Preview;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public static class PreviewPlayerOperator
    {
        public static PreviewPlayerCafe SelectedPreviewPlayer
        {
            get
            {
                // With no panel selection this yields null, and callers below use the result
                // without checking.
                if (PreviewPlayerPanel.SelectedItem == null)
                {
                    return null;
                }

                return PreviewPlayerPanel.SelectedItem.PreviewPlayer;
            }
        }

        public static void Play(Component component)
        {
            // The stream-sound test comes first because a stream sound is also passed on as a
            // Sound. Components that are neither are silently ignored.
            if (component is StreamSound)
            {
                try
                {
                    PreviewStreamSound.AddPlayMuteParameter(component as StreamSound);
                    Play(component as Sound);
                }
                finally
                {
                    // Runs even if playing throws, so the mute parameter never outlives this call.
                    PreviewStreamSound.RemovePlayMuteParameter(component as StreamSound);
                }
            }
            else if (component is Sound)
            {
                Play(component as Sound);
            }
        }

        public static void Play(Sound sound)
        {
            if (sound == null)
            {
                throw new ArgumentNullException("sound");
            }

            try
            {
                SelectedPreviewPlayer.Play(sound);
            }
            catch (System.IO.FileNotFoundException exception)
            {
                FormsApplicationCafe.Instance.UIService.ShowMessageBox(String.Format(MessageResource.Message_TargetFileNotFound, exception.FileName));
            }
            catch (ApplicationException exception)
            {
                FormsApplicationCafe.Instance.UIService.ShowMessageBox(exception.Message);
            }
            catch
            {
                FormsApplicationCafe.Instance.UIService.ShowMessageBox(MessageResource.Message_FailedToPlaySound);
            }
        }

        public static void MuteChannel(Component component, bool value)
        {
            SelectedPreviewPlayer.MuteChannel(component, value);
        }

        public static void SetParameter(string parameterName, Sound sound)
        {
            if (sound == null)
            {
                throw new ArgumentNullException("sound");
            }

            // Looks up the player tied to this sound rather than the selected one.
            PreviewPlayerPanel.GetPreviewPlayer(sound).SetParameter(parameterName, sound);
        }

        private static MainWindow MainWindow
        {
            get { return FormsApplication.Instance.UIService.MainWindow; }
        }

        private static PreviewPlayerPanel PreviewPlayerPanel
        {
            // The "as" cast yields null if the page under this key is not a PreviewPlayerPanel.
            get { return MainWindow.ToolPages["PreviewPlayer"] as PreviewPlayerPanel; }
        }
    }
}
