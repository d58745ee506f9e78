/*
 * Hosts three aux bus controls for buses A, B and C, and exposes one current effect selection
 * across them. The designer wires each bus control's EffectSelectChanged to OnEffectSelectChanged.
 * That handler makes the sender the selected control, resetting the one selected before it, and
 * then raises this pane's own EffectSelectChanged. SelectedEffectID and SelectedParameters read
 * through SelectedControl, which stays null until a bus control has raised its event. So those
 * members must not be read before then.
 */
using System;
using System.Windows.Forms;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Resources;
using MELRATRO.ProtocolSound;
using System.ComponentModel;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public partial class EffectSelectionPane : UserControl
    {
        private EffectAuxBusControl _selectedControl;

        public event EventHandler EffectSelectChanged;

        public EffectSelectionPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Routing goes through the SelectedControl setter, so switching buses resets the old bus
        /// before the event is forwarded.
        /// </summary>
        void OnEffectSelectChanged(object sender, EventArgs e)
        {
            SelectedControl = sender as EffectAuxBusControl;
            DispatchSelectChangedEvent();
        }

        /// <summary>
        /// Every bus receives the same parameter collection. Bus A is then given index 0, so it
        /// starts with its first effect selected.
        /// </summary>
        public void Initialize(EffectParameterCollectionCafe parameterSets)
        {
            _auxA.Initialize(parameterSets);
            _auxB.Initialize(parameterSets);
            _auxC.Initialize(parameterSets);
            _auxA.SelectedEffectIndex = 0;
        }

        private EffectAuxBusControl GetTargetControl(ToolSoundAuxBusType busType)
        {
            switch (busType)
            {
            case ToolSoundAuxBusType.AuxA:
                return _auxA;
            case ToolSoundAuxBusType.AuxB:
                return _auxB;
            case ToolSoundAuxBusType.AuxC:
                return _auxC;
            default:
                return null;
            }
        }

        private void DispatchSelectChangedEvent()
        {
            // uint.MaxValue is the starting SelectedEffectIndex the designer gives every bus
            // control. It is treated as "nothing selected", so no event is raised for it.
            if (uint.MaxValue == SelectedControl.SelectedEffectIndex)
            {
                return;
            }

            if (EffectSelectChanged != null)
            {
                EffectSelectChanged(this, new EventArgs());
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        public EffectIDCafe SelectedEffectID
        {
            get
            {
                return new EffectIDCafe(SelectedControl.BusType,
                                   SelectedControl.SelectedEffectIndex);
            }
            set
            {
                // If the value already matches, nothing is changed.
                if (value == SelectedEffectID)
                {
                    return;
                }

                // Moving to a different bus clears the current bus first, so only the target bus
                // shows a selection.
                if (value.BusType != SelectedControl.BusType)
                {
                    SelectedControl.Reset();
                }

                // The index is set on whichever control matches the requested bus. This can differ
                // from SelectedControl until that control raises its own change event.
                GetTargetControl(value.BusType).SelectedEffectIndex =
                    value.EffectIndex;
            }
        }

        [Browsable(false)]
        public EffectParameterSetCafe SelectedParameters
        {
            get
            {
                return SelectedControl.SelectedParameters;
            }
        }

        [Browsable(false)]
        private EffectAuxBusControl SelectedControl
        {
            get
            {
                return _selectedControl;
            }
            // Assigning the same control does nothing. Assigning a new one resets the previous
            // control, if there was one, before replacing it.
            set
            {
                if (value == _selectedControl)
                {
                    return;
                }
                if (null != _selectedControl)
                {
                    _selectedControl.Reset();
                }
                _selectedControl = value;
            }
        }
    }
}
