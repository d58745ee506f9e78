using System;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Windows.Forms;

namespace BraraTia.SoundMaker.Preview.Service
{
    /// <summary>
    /// Realtime edit: while enabled, the monitored items of the open project are converted and
    /// sent to the game on the realtime-edit function channel, each marked with its state.
    /// </summary>
    public class RealtimeEditService : IDisposable
    {
        private const ushort SndEditItemPacketType = 0x0601;

        private readonly FormsBasedInvoker invoker;
        private SoundProjectService projectService;
        private ISoundProjectConvertService convertService;
        private ParameterPanel parameterPanel;
        private Component[] converting = new Component[0];

        /// <summary>
        /// Creates the service, which runs its work on the thread of <paramref name="invoker"/>.
        /// </summary>
        public RealtimeEditService(FormsBasedInvoker invoker)
        {
            this.invoker = invoker;
        }

        /// <summary>Gets or sets whether items are converted and sent.</summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Follows the project, its conversion and the monitored items.
        /// </summary>
        public void Attach(SoundProjectService projectService, ISoundProjectConvertService convertService, BankServiceDictionary bankServices)
        {
            Detach();
            this.projectService = projectService;
            this.convertService = convertService;
            convertService.EndConvert += OnEndConvert;
            projectService.Closed += OnProjectClosed;
            SndEdit.MonitoringTargetsChanged += OnMonitoringTargetsChanged;
        }

        /// <summary>
        /// Sends a monitored item again, with the others, after its value is edited in
        /// <paramref name="parameterPanel"/>.
        /// </summary>
        public void Attach(ParameterPanel parameterPanel)
        {
            this.parameterPanel = parameterPanel;
            parameterPanel.SoundParameterPanel.CellEndEdit += OnParameterEdited;
        }

        /// <summary>
        /// Stops following the project and turns realtime edit off; it may be called again.
        /// </summary>
        public void Detach()
        {
            if (convertService != null)
            {
                convertService.EndConvert -= OnEndConvert;
                projectService.Closed -= OnProjectClosed;
            }
            SndEdit.MonitoringTargetsChanged -= OnMonitoringTargetsChanged;
            projectService = null;
            convertService = null;
            Enabled = false;
        }

        /// <summary>
        /// Converts the monitored items of the open project, then sends them, when enabled.
        /// </summary>
        public void ConvertAllMonitoringTargets()
        {
            if (!Enabled || convertService == null || !projectService.IsOpened || convertService.IsConverting)
            {
                return;
            }

            converting = SndEdit.MonitoringTargets.Intersect(projectService.Project.GetDescendantsAndSelf()).ToArray();
            if (converting.Length == 0)
            {
                return;
            }
            foreach (Component target in converting)
            {
                SndEdit.SetState(target, SndEditState.Converting);
            }
            convertService.ConvertParts(projectService.ProjectDocument, converting);
        }

        /// <summary>
        /// Detaches the service, from the parameter panel too.
        /// </summary>
        public void Dispose()
        {
            Detach();
            if (parameterPanel != null)
            {
                parameterPanel.SoundParameterPanel.CellEndEdit -= OnParameterEdited;
                parameterPanel = null;
            }
        }

        private void OnParameterEdited(object sender, DataGridViewCellEventArgs e)
        {
            Component target = parameterPanel.SoundParameterPanel.Target;
            if (target != null && SndEdit.GetSndEditState(target) != null)
            {
                SndEdit.SetState(target, SndEditState.Updating);
                ConvertAllMonitoringTargets();
            }
        }

        private void OnMonitoringTargetsChanged(object sender, EventArgs e)
        {
            invoker.BeginInvoke(ConvertAllMonitoringTargets);
        }

        private void OnProjectClosed(object sender, EventArgs e)
        {
            foreach (Component target in SndEdit.MonitoringTargets)
            {
                SndEdit.SetSndEdit(target, false);
            }
        }

        private void OnEndConvert(object sender, SoundProjectConvertEventArgs e)
        {
            if (!e.IsPartsConvert)
            {
                return;
            }

            Component[] targets = converting;
            converting = new Component[0];
            MCSManager manager = CommManager.Instance as MCSManager;
            foreach (Component target in targets)
            {
                bool sent = e.Succeeded && Enabled && manager != null &&
                    manager.SendSndEdit(SndEditItemPacketType, writer => SoundEditInfoCreator.Write(writer, target));
                SndEdit.SetState(target, sent ? SndEditState.Succeeded : SndEditState.Failed);
            }
        }
    }
}
