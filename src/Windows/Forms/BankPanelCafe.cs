/*
 * Routes a bank panel's note preview to the application singleton. Program changes and note on/off
 * go to FormsApplicationCafe.Instance, and play and stop go to its NotePlayer. The constructor
 * styles the list columns and then sets up the component container. Deactivating the panel also
 * stops the note player, so a held preview does not keep sounding after the panel loses focus. The
 * command binding and list adapter overrides add nothing to the base behaviour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Documents.Commands;
using BraraTia.SoundFoundation.Documents.Exports;
using BraraTia.SoundFoundation.Forms.Controls;
using BraraTia.SoundFoundation.Presentation;
using BraraTia.SoundFoundation.Presentation.Resources;
using BraraTia.SoundFoundation.Presentation.Forms;
using BraraTia.SoundFoundation.Presentation.Forms.Controls;
using BraraTia.SoundFoundation.Presentation.Forms.Controls.Commands;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Framework.Windows.Forms.CommandHandlers;
using BraraTia.SoundMaker.Windows.Forms;
using BraraTia.SoundMaker.Presentation;
using BraraTia.SoundMaker.Resources;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public class BankPanelCafe : BankPanel
    {
        private System.ComponentModel.IContainer components;

        public BankPanelCafe(string filePath)
            : base(filePath)
        {
            // The main list and the percussion list get the same column styles, so both show the
            // same set of columns.
            ListCtrlCafe.AddListColumnStyle(this.CurrentListCtrl);
            ListCtrlCafe.AddListColumnStyle(PercussionListPanel.PercussionList);
            InitializeComponent();
        }

        /// <summary>
        /// Reads the singleton on every access instead of keeping a reference in the panel.
        /// </summary>
        private FormsApplicationCafe Application
        {
            get
            {
                return FormsApplicationCafe.Instance;
            }
        }

        public override void Deactivated()
        {
            base.Deactivated();

            // Runs after the base deactivation, so any note started from this panel is silenced
            // once it is no longer the active one.
            Stop();
        }

        protected override void InitializeCommandBindings()
        {
            base.InitializeCommandBindings();
        }

        protected override CommonListAdapter CreateListAdapter()
        {
            return base.CreateListAdapter();
        }

        protected override void ProgramChange(BankDocument bankDocument, Instrument instrument)
        {
            Application.ProgramChange(bankDocument, instrument);            
        }

        protected override void NoteOn(int programNo, int key, int velocity)
        {
            Application.NoteOn(programNo, key, velocity);           
        }

        protected override void NoteOff(int key)
        {
            Application.NoteOff(key);            
        }

        /// <summary>
        /// This one-argument form fills in the panel's own BankDocument and then makes the same
        /// application call as the two-argument overload.
        /// </summary>
        protected override void ProgramChange(Instrument instrument)
        {
            Application.ProgramChange(this.BankDocument, instrument);            
        }

        protected override void Play(int key, int velocity)
        {                          
            Application.NotePlayer.Play(key, velocity);
        }

        /// <summary>
        /// Stops the shared NotePlayer, so it also silences notes started from any other panel that
        /// uses the same player.
        /// </summary>
        protected override void Stop()
        {           
            Application.NotePlayer.Stop();
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent, then lets the base release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Constructor/Initialize
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;            
        }
        #endregion
    }
}
