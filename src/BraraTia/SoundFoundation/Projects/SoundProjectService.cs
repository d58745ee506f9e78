using System;
using System.Collections.Generic;
using System.Linq;
using BraraTia.SoundFoundation.Documents;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// Opens and closes the sound project with its sound sets, and tells of it.
    /// </summary>
    public class SoundProjectService
    {
        private readonly DocumentService _documentService;
        private readonly List<DocumentReference> _soundSetDocuments = new List<DocumentReference>();

        /// <summary>
        /// Creates the service, opening documents through the document service.
        /// </summary>
        public SoundProjectService(DocumentService documentService)
        {
            _documentService = documentService;
            this.ComponentDictionary = new ComponentDictionary(this);
        }

        /// <summary>Raised after a project is opened.</summary>
        public event EventHandler Opened;

        /// <summary>Raised before the project is closed.</summary>
        public event EventHandler Closing;

        /// <summary>Raised after the project is closed.</summary>
        public event EventHandler Closed;

        /// <summary>Raised when components join the open project.</summary>
        public event ComponentEventHandler ComponentsAdded;

        /// <summary>Raised when components leave the open project.</summary>
        public event ComponentEventHandler ComponentsRemoved;

        /// <summary>The project document, or null.</summary>
        public SoundProjectDocument ProjectDocument { get; private set; }

        /// <summary>The project, or null.</summary>
        public SoundProject Project
        {
            get { return this.ProjectDocument == null ? null : this.ProjectDocument.Project; }
        }

        /// <summary>The project file path, or null.</summary>
        public string ProjectFilePath
        {
            get { return this.ProjectDocument == null ? null : this.ProjectDocument.Resource.Key; }
        }

        /// <summary>Whether a project is open.</summary>
        public bool IsOpened
        {
            get { return this.ProjectDocument != null; }
        }

        /// <summary>The components of the project by name.</summary>
        public ComponentDictionary ComponentDictionary { get; private set; }

        /// <summary>The sound set documents of the project.</summary>
        public IEnumerable<DocumentReference> SoundSetDocuments
        {
            get { return _soundSetDocuments; }
        }

        /// <summary>
        /// Opens the project file and its sound sets, then closes the open project. A missing
        /// file throws FileNotFoundException, and a file that cannot be read leaves the open
        /// project open.
        /// </summary>
        public void Open(string filePath)
        {
            SoundProjectDocument projectDocument = (SoundProjectDocument)_documentService.OpenDocument(filePath).Document;
            List<DocumentReference> soundSets = projectDocument.SoundSetFilePaths
                .Select(path => _documentService.OpenDocument(path))
                .ToList();
            Close();
            foreach (DocumentReference soundSet in soundSets)
            {
                projectDocument.Project.Children.Add(((SoundSetDocument)soundSet.Document).SoundSet);
            }

            _soundSetDocuments.AddRange(soundSets);
            this.ProjectDocument = projectDocument;
            projectDocument.Project.ComponentsAdded += OnComponentsAdded;
            projectDocument.Project.ComponentsRemoved += OnComponentsRemoved;

            if (Opened != null)
            {
                Opened(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Closes the open project, if any.
        /// </summary>
        public void Close()
        {
            if (!this.IsOpened)
            {
                return;
            }

            if (Closing != null)
            {
                Closing(this, EventArgs.Empty);
            }

            this.ProjectDocument.Project.ComponentsAdded -= OnComponentsAdded;
            this.ProjectDocument.Project.ComponentsRemoved -= OnComponentsRemoved;
            this.ProjectDocument = null;
            _soundSetDocuments.Clear();

            if (Closed != null)
            {
                Closed(this, EventArgs.Empty);
            }
        }

        private void OnComponentsAdded(object sender, ComponentEventArgs e)
        {
            if (ComponentsAdded != null)
            {
                ComponentsAdded(this, e);
            }
        }

        private void OnComponentsRemoved(object sender, ComponentEventArgs e)
        {
            if (ComponentsRemoved != null)
            {
                ComponentsRemoved(this, e);
            }
        }
    }
}
