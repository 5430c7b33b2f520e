using System;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using ExportUI;
using ZenleNia.Interop.Revit;
using ZenleNia.Interop.VEO;

namespace ZenleNia
{
    /// <summary>
    /// The add-in application: adds the VEO tab, whose buttons run the commands below.
    /// </summary>
    public class VEOApplication : IExternalApplication
    {
        public Result OnStartup(UIControlledApplication application)
        {
            RevitCommandData.Instance.UIControlledApplication = application;
            new RevitInterop().CreateVEOTab(application);
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public class NewExport : IExternalCommand
    {
        public Result Execute
            (ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return VEOExportLauncher.UpdateOrNewMS(commandData, true, ref message);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public class UpdateExport : IExternalCommand
    {
        public Result Execute
            (ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return VEOExportLauncher.UpdateOrNewMS(commandData, false, ref message);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public class ExportSettingsCommand : IExternalCommand
    {
        public Result Execute
            (ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            RevitCommandData.Instance.CommandData = commandData;
            RevitInterop revitInterop = new RevitInterop();
            new VEOExportUI(new VEOExporter(commandData.Application), revitInterop).ExportSettingRevit();
            return Result.Succeeded;
        }
    }

    static class VEOExportLauncher
    {
        /// <summary>
        /// Opens the export UI for new or existing model streams once the model passes the
        /// pre-launch check (saved; a 3D view, or the user accepts exporting without visibility).
        /// </summary>
        internal static Result UpdateOrNewMS(ExternalCommandData commandData, bool isNew, ref string message)
        {
            RevitCommandData.Instance.CommandData = commandData;
            RevitInterop revitInterop = new RevitInterop();
            Guid projectId;
            if (!revitInterop.PreLaunchCheck(out message, out projectId))
                return Result.Cancelled;

            return openExportUI(revitInterop, commandData.Application, isNew) ? Result.Succeeded : Result.Cancelled;
        }

        // apart from the check above: the export UI is WPF, which is loaded only when it opens
        private static bool openExportUI(RevitInterop revitInterop, UIApplication uiApplication, bool isNew)
        {
            return new VEOExportUI(new VEOExporter(uiApplication), revitInterop).UpdateOrNewMS(isNew);
        }
    }
}
