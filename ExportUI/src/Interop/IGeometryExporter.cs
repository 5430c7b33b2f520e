/*
 * Contract for the object that runs one export. It takes ExportSettings through Initialize,
 * exposes bindable progress state (labels, value, maximum, IsExporting) via
 * INotifyPropertyChanged, and returns the settings with results from ExportProjectMain. The Update
 * methods have the EventHandler signature, so they can be attached to events directly.
 */
using System;
using System.ComponentModel;
using ExportUI.Base;

namespace ExportUI.Interop
{
    public interface IGeometryExporter : IDisposable, INotifyPropertyChanged
    {
        ExportSettings ExportSettings { get; set; }

        void Initialize(ExportSettings exportSettings);

        bool ProgressBarUsed { get; set; }

        string SceneLabel { get; set; }
        string ElementLabel { get; set; }
        int ProgressValue { get; set; }     

        int ProgressMaximum { get; set; }

        bool IsExporting { get; set; }

        void StartUpdatingProgress();

        void StopUpdatingProgress();

        void UpdateSceneLabel(object sender, System.EventArgs e);

        void UpdateElementLabel(object sender, System.EventArgs e);

        void UpdateProgressBar(object sender, System.EventArgs e);

        void Dispose(bool disposing);

        void OnPropertyChanged(string propertyname);

        ExportSettings ExportProjectMain();


        void CancelExport();

    }

}
