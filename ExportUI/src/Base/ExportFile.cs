/*
 * Bindable description of one source document to export: name, path, fingerprint Guid, units and
 * whether it is the main file. Each settable property raises PropertyChanged through VeoUIBase so
 * bound views refresh. IsMain has no setter and is fixed at construction. ToString returns the
 * file name, so list controls that show the object display that name.
 */
using System;

namespace ExportUI.Base
{
    public class ExportFile: VeoUIBase
    {
        /// <summary>
        /// Empty strings, a Guid.Empty fingerprint and a null IsMain (neither true nor false).
        /// </summary>
        public ExportFile()
            : this("", "", Guid.Empty, "", null)
        {
        }

        /// <summary>
        /// Writes the backing fields directly, so no PropertyChanged events fire while the object
        /// is being built.
        /// </summary>
        public ExportFile(string fileName, string filePath, Guid fileFingerprint, string units, bool? isMain)
        {
            this._filePath = filePath;
            this._fileName = fileName;
            this._isMain = isMain;
            this._fileFingerprint = fileFingerprint;
            this._units = units;
        }

        private string _fileName;
        public string FileName
        {
            get
            {
                return this._fileName;
            }
            set
            {
                this._fileName = value;
                OnPropertyChanged("FileName");
            }
        }
        
        private string _filePath;
        public string FilePath
        {
            get
            {
                return this._filePath;
            }
            set
            {
                this._filePath = value;
                OnPropertyChanged("FilePath");
            }
        }

        private Guid _fileFingerprint;
        public Guid FileFingerprint
        {
            get
            {
                return this._fileFingerprint;
            }
            set
            {
                this._fileFingerprint = value;
                OnPropertyChanged("FileFingerprint");
            }
        }

        private string _units;
        public string Units
        {
            get
            {
                return this._units;
            }
            set
            {
                this._units = value;
                OnPropertyChanged("Units");
            }
        }

        /// <summary>
        /// Three-state value: true, false, or null as the parameterless constructor leaves it.
        /// </summary>
        private bool? _isMain;
        public bool? IsMain
        {
            get
            {
                return this._isMain;
            }
        }

        public override string ToString()
        {
            return this._fileName;
        }
    }
}
