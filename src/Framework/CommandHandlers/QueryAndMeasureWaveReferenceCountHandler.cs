/*
 * Handles the measure-wave-reference-count command. The command is enabled only when the target is
 * exactly one SequenceSound and a measurer delegate has been assigned to the static property.
 * Executing it asks for a duration in a small modal dialog, passes the sound, the seconds and an
 * empty Data object to the measurer, and then lists each counted key with its count in a message
 * box. Two kinds of measurer failure become message boxes and a false result; any other exception
 * propagates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Profile;

namespace BraraTia.SoundMaker.Framework.CommandHandlers
{
    /// <summary>
    /// Asks for a time, plays the selected sequence sound silently that long and shows how often
    /// it referred to each wave: its note-ons by bank, program, key and velocity.
    /// </summary>
    public class QueryAndMeasureWaveReferenceCountHandler : CommandHandler
    {
        /// <summary>
        /// Creates the handler acting on the components the parameter gives.
        /// </summary>
        public QueryAndMeasureWaveReferenceCountHandler(IQueryCommandParameter queryParameter)
            : base(queryParameter)
        {
        }

        /// <summary>Plays a sound silently for a time in seconds, counting its note-ons in the data.</summary>
        public delegate void WaveReferenceCountMeasureHandler(Sound sound, int measureTime, ProjectProfileService.MeasureWaveReferenceCount.Data data);

        /// <summary>Gets or sets what plays the sound for the measure.</summary>
        public static WaveReferenceCountMeasureHandler WaveReferenceCountMeasurer { get; set; }

        /// <inheritdoc/>
        public override string TargetCommandID
        {
            get { return ToolCommands.MeasureWaveReferenceCount.ID; }
        }

        /// <summary>
        /// Enabled when one sequence sound is selected.
        /// </summary>
        protected override CommandStatus QueryStatusInternal(Command command, IQueryCommandParameter parameters)
        {
            // The status is recomputed from the selection and the static measurer on every query.
            return GetTargetSound(parameters) != null && WaveReferenceCountMeasurer != null ? CommandStatus.Enabled : CommandStatus.Disabled;
        }

        /// <inheritdoc/>
        protected override bool ExecuteInternal(Command command, IQueryCommandParameter parameters)
        {
            SequenceSound sound = GetTargetSound(parameters);
            int measureTime;
            // These checks repeat the status test because execution may be requested without it;
            // the dialog is shown only when both pass, and Cancel makes the command return false.
            if (sound == null || WaveReferenceCountMeasurer == null || !QueryMeasureTime(out measureTime))
            {
                return false;
            }

            // The measurer fills this object, and the handler reads only its Counts afterwards.
            ProjectProfileService.MeasureWaveReferenceCount.Data data = new ProjectProfileService.MeasureWaveReferenceCount.Data();
            try
            {
                WaveReferenceCountMeasurer(sound, measureTime, data);
            }
            catch (System.ApplicationException exception)
            {
                // The exception's message is shown as it is.
                ApplicationBase.Instance.UIService.ShowMessageBox(exception.Message);
                return false;
            }
            catch (System.IO.FileNotFoundException exception)
            {
                // The missing file's name is put into the not-found message.
                ApplicationBase.Instance.UIService.ShowMessageBox(string.Format(MessageResource.Message_TargetFileNotFound, exception.FileName));
                return false;
            }

            // The message is a heading line followed by one line per key; for example, key (0, 3,
            // 60, 100) with count 12 gives "0 / 3 / 60 / 100: 12".
            StringBuilder text = new StringBuilder(MessageResource.Label_WaveReferenceCount).AppendLine();
            foreach (KeyValuePair<System.Tuple<int, int, int, int>, int> count in data.Counts)
            {
                text.AppendFormat("{0} / {1} / {2} / {3}: {4}", count.Key.Item1, count.Key.Item2, count.Key.Item3, count.Key.Item4, count.Value).AppendLine();
            }
            ApplicationBase.Instance.UIService.ShowMessageBox(text.ToString());
            return true;
        }

        private static SequenceSound GetTargetSound(IQueryCommandParameter parameters)
        {
            // The components come from the TargetComponents parameter; a null parameter set, or a
            // value of another type, counts as no selection.
            IEnumerable<Component> components = parameters == null ? null : parameters.GetParameter("TargetComponents") as IEnumerable<Component>;
            // Exactly one item is required, and it must be a SequenceSound; anything else gives
            // null.
            if (components == null || components.Count() != 1)
            {
                return null;
            }
            return components.First() as SequenceSound;
        }

        private static bool QueryMeasureTime(out int measureTime)
        {
            using (Form dialog = new Form())
            {
                // The spinner allows 1 to 3600 seconds and starts at 30.
                NumericUpDown seconds = new NumericUpDown { Minimum = 1, Maximum = 3600, Value = 30, Location = new System.Drawing.Point(12, 36) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(12, 68) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(96, 68) };
                dialog.Text = MessageResource.Label_WaveReferenceCount;
                dialog.ClientSize = new System.Drawing.Size(200, 104);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.Controls.Add(new Label { Text = MessageResource.Label_MeasureTime, Location = new System.Drawing.Point(12, 12), AutoSize = true });
                dialog.Controls.AddRange(new Control[] { seconds, ok, cancel });
                // Enter and Esc work as OK and Cancel through AcceptButton and CancelButton.
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                // An out parameter must be assigned on every path, so Cancel also leaves the
                // starting value of 30 here.
                measureTime = (int)seconds.Value;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // Read again after the dialog closes to pick up the user's choice; the cast drops
                // any fraction of the decimal value.
                measureTime = (int)seconds.Value;
                return true;
            }
        }
    }
}
