/*
 * Holds export state for an external progress dialog as bindable properties: each setter stores
 * its value and then raises PropertyChanged with that property's name through OnPropertyChanged,
 * so a listener reading the property inside its handler sees the new value. Settings arrive
 * through the settings constructor or Initialize, both of which go through the ExportSettings
 * setter. If no settings were ever given, the getter creates a default instance on first read.
 * Disposal follows the two-step pattern: Dispose() and the finalizer both end in the virtual
 * Dispose(bool).
 */
using System;
using System.ComponentModel;

using ExportUI.Base;
using ExportUI.Interop;

using log4net;
using log4net.Core;

using VEO_AutoCAD_Plugin.Interop.AutoCAD;



namespace VEO_AutoCAD_Plugin.Interop.VEO
{
    public class VEOExporter : IGeometryExporter, IDisposable, INotifyPropertyChanged
    {
        #region --- Members ---

        #region --- Members (Progress dialog) ---

        private bool _progressBarUsed;

        /// <summary>
        /// for external progress dialogs, etc.
        /// </summary>
        public bool ProgressBarUsed
        {
            get { return _progressBarUsed; }
            set
            {
                _progressBarUsed = value;
                OnPropertyChanged("ProgressBarUsed");
            }
        }

        private ExportSettings _exportSettings;

        /// <summary>
        /// for external progress dialogs, etc.
        /// </summary>
        public ExportSettings ExportSettings
        {
            // Creates default settings on the first read when none were set, so this getter never
            // returns null; that lazy creation raises no PropertyChanged.
            get { return _exportSettings ?? (_exportSettings = new ExportSettings()); }
            set
            {
                _exportSettings = value;
                OnPropertyChanged("ExportSettings");
            }
        }

        /// <summary>
        /// Text the dialog shows before any export has started.
        /// </summary>
        private string _sceneLabel = "Ready to Export";

        /// <summary>
        /// for external progress dialog
        /// </summary>
        public string SceneLabel
        {
            get { return _sceneLabel; }
            set
            {
                _sceneLabel = value;
                OnPropertyChanged("SceneLabel");
            }
        }

        private string _elementLabel = "";

        /// <summary>
        /// for external progress dialog
        /// </summary>
        public string ElementLabel
        {
            get { return _elementLabel; }
            set
            {
                _elementLabel = value;
                OnPropertyChanged("ElementLabel");
            }
        }

        private int _progressValue;

        /// <summary>
        /// for external progress dialog
        /// </summary>
        public int ProgressValue
        {
            get { return _progressValue; }
            set
            {
                _progressValue = value;
                OnPropertyChanged("ProgressValue");
            }
        }

        /// <summary>
        /// Starts at 100, so a ProgressValue of 50 means half way until a caller sets another
        /// maximum.
        /// </summary>
        private int _progressMaximum = 100;

        /// <summary>
        /// for external progress dialog
        /// </summary>
        public int ProgressMaximum
        {
            get { return _progressMaximum; }
            set
            {
                _progressMaximum = value;
                OnPropertyChanged("ProgressMaximum");
            }
        }

        private bool _isExporting;

        /// <summary>
        /// for external progress dialog
        /// </summary>
        public bool IsExporting
        {
            get { return _isExporting; }
            set
            {
                _isExporting = value;
                OnPropertyChanged("IsExporting");
            }
        }

        #endregion // --- Members (Progress dialog) ---
        #endregion // --- Members --- 
        #region --- CTORs ---
        
        /// <summary>
        /// Chains to the parameterless constructor and then goes through Initialize, so the
        /// ExportSettings setter runs; no handler can be attached yet, and the null check in
        /// OnPropertyChanged keeps that notification from throwing.
        /// </summary>
        public VEOExporter(ExportSettings exportSettings)
            : this()
        {
            Initialize(exportSettings);
        }

        public VEOExporter()
        {
        }

        /// <summary>
        /// Runs only when the object is collected; it passes false so Dispose(bool) can tell
        /// finalization, when other managed objects may already be gone, from an explicit Dispose
        /// call.
        /// </summary>
        ~VEOExporter()
        {
            // Do not re-create Dispose clean-up code here.
            Dispose(false);
        }
        
        #endregion // --- CTORs --- 

        #region --- Methods ---
        #region --- Methods (public) ---

        /// <summary>
        /// Can be called again to replace the settings, and each call notifies ExportSettings
        /// listeners.
        /// </summary>
        public void Initialize(ExportSettings exportSettings)
        {
            ExportSettings = exportSettings;
        }

        public void StartUpdatingProgress()
        {
        }

        public void StopUpdatingProgress()
        {
        }

        public void UpdateSceneLabel(Object sender, EventArgs e)
        {
        }

        public void UpdateElementLabel(Object sender, EventArgs e)
        {
        }

        public void UpdateProgressBar(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Implement IDisposable. Do not make this method virtual.
        /// A derived class should not be able to override this method.
        /// </summary>
        public void Dispose()
        {
            // Passes true to mark an explicit call, as opposed to the finalizer's false.
            Dispose(true);
        }

        /// <summary>
        /// This method does the actual removing of members.
        /// </summary>
        /// <param name="disposing"></param>
        public virtual void Dispose(bool disposing)
        {
        }

        #endregion // --- Methods (public) ---
        #region --- INotifyPropertyChanged Members ---

        /// <summary>
        /// Raised by every progress-dialog property setter, with the name of the property that
        /// changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached; each setter passes its own
        /// property name so listeners can tell which value changed.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyname)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

        #endregion // INotifyPropertyChanged Members

        public ExportSettings ExportProjectMain()
        {
            return null;
        }
    
        #endregion //--- Methods ---

        public void CancelExport()
        {
        }
    } // eof public class VEOExporter
} // eof ns VEO_AutoCAD_Plugin.Interop.VEO
