/*
 * Bindable record of one stream revision: the source file and fingerprint it came from, when and
 * by whom it was created, its note, the scene and version Guids it belongs to, and whether it is a
 * new revision. Every setter stores the value and raises PropertyChanged with the property's name,
 * so bound views update. ToString shows only the revision date.
 */
using System;

namespace ExportUI.Base
{
    /// <summary>
    /// Data required for a revision
    /// </summary>
    public class StreamRevisionInfo: VeoUIBase
    {
        private string _sourceFileName;
        public string SourceFileName
        {
            get
            {
                return this._sourceFileName;
            }
            set
            {
                this._sourceFileName = value;
                OnPropertyChanged("SourceFileName");
            }
        }

        /// <summary>
        /// DateTime.MinValue until assigned, since DateTime is a value type.
        /// </summary>
        private DateTime _revisionDate;
        public DateTime RevisionDate
        {
            get
            {
                return this._revisionDate;
            }
            set
            {
                this._revisionDate = value;
                OnPropertyChanged("RevisionDate");
            }
        }

        private string _createdBy;
        public string CreatedBy
        {
            get
            {
                return this._createdBy;
            }
            set
            {
                this._createdBy = value;
                OnPropertyChanged("CreatedBy");
            }
        }

        private Guid _createdByUserId;
        public Guid CreatedByUserId
        {
            get
            {
                return this._createdByUserId;
            }
            set
            {
                this._createdByUserId = value;
                OnPropertyChanged("CreatedByUserId");
            }
        }

        private string _revisionNote;
        public string RevisionNote
        {
            get 
            {
                // Never returns null. A null note is replaced by "" and stored on first read
                // without raising PropertyChanged, so bindings show an empty box.
                return _revisionNote ?? (_revisionNote = "");
            }
            set 
            {
                this._revisionNote = value;
                OnPropertyChanged("RevisionNote");
            }
        }

        private Guid _sceneId;
        public Guid SceneId
        {
            get
            {
                return this._sceneId;
            }
            set
            {
                this._sceneId = value;
                OnPropertyChanged("SceneId");
            }
        }

        private Guid _versionId;
        public Guid VersionId
        {
            get
            {
                return this._versionId;
            }
            set
            {
                this._versionId = value;
                OnPropertyChanged("VersionId");
            }
        }

        private bool _isNewRevision;
        public bool IsNewRevision
        {
            get 
            { 
                return _isNewRevision; 
            }
            set
            {
                this._isNewRevision = value;
                OnPropertyChanged("IsNewRevision");
            }
        }

        private Guid _sourceFingerprintId;
        public Guid SourceFingerprintId
        {
            get
            {
                return this._sourceFingerprintId;
            }
            set
            {
                this._sourceFingerprintId = value;
                OnPropertyChanged("SourceFingerprintId");
            }
        }

        /// <summary>
        /// Uses current-culture DateTime formatting, so the text varies with machine locale. An
        /// unset date shows DateTime.MinValue.
        /// </summary>
        public override string ToString()
        {
            return _revisionDate.ToString();
        }
    }
}
