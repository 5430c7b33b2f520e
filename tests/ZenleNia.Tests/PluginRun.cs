using System;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using NorbeTec;
using RevitHost;
using Xunit;
using Guid = System.Guid;
using User = PelteFen.User;

// ExportCommand keeps static state (one export at a time), as it does in Revit.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenleNia.Tests
{
    /// <summary>
    /// Revit's part for one test: a fresh cache folder and user for the native export dialog
    /// (stubs/native, through its environment settings), a sample model opened as the active
    /// document, the command run with its dialogs answered, and the cache opened for reading.
    /// </summary>
    public sealed class PluginRun : IDisposable
    {
        public static readonly Guid UserId = new Guid("0b7a3c52-6a1e-4f41-9d55-3c1e2f0a9b01");
        public static readonly Guid FirmId = new Guid("5d2e8f10-2b3c-4d4e-8f5a-6b7c8d9e0f12");
        public static readonly Guid ProjectId = new Guid("9e8d7c6b-5a49-4838-a726-150f0e0d0c0b");

        public readonly string CachePath = Path.Combine(Path.GetTempPath(), "ZenleNia.Tests-" + Guid.NewGuid().ToString("N")) + "/";

        public PluginRun()
        {
            Environment.SetEnvironmentVariable("VEO_CACHE_PATH", CachePath);
            Environment.SetEnvironmentVariable("VEO_USER_NAME", "Tester");
            Environment.SetEnvironmentVariable("VEO_USER_ID", UserId.ToString());
            Environment.SetEnvironmentVariable("VEO_FIRM_ID", FirmId.ToString());
            Environment.SetEnvironmentVariable("VEO_PROJECT_ID", ProjectId.ToString());
            // the parameters the user ticks in the export dialog
            Environment.SetEnvironmentVariable("VEO_EXPORT_PARAMETERS", "Comments,Mark");
        }

        public User User
        {
            get { return new User { UserId = UserId, FirmId = FirmId, UserName = "Tester" }; }
        }

        public UIApplication LastApplication { get; private set; }

        public DialogAnswerer LastDialogs { get; private set; }

        /// <summary>
        /// Runs the command the add-in manifest registers under this class name on a model of
        /// stubs/RevitAPI/sample, as RevitHost does.
        /// </summary>
        public Result Execute(string sampleModel, string commandClass, out string message)
        {
            IExternalCommand command = Program.CreateCommand(AppDomain.CurrentDomain.BaseDirectory, commandClass);
            LastApplication = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            LastApplication.OpenAndActivateDocument(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample", sampleModel));
            message = "";
            using (LastDialogs = new DialogAnswerer(TextWriter.Null))
                return command.Execute(new ExternalCommandData(LastApplication), ref message, new ElementSet());
        }

        public PersistenceManager_SQL OpenCache()
        {
            return new PersistenceManager_SQL(CachePath + "PersistenceManagerSQL/", User);
        }

        public void Dispose()
        {
            if (Directory.Exists(CachePath))
                Directory.Delete(CachePath, true);
        }
    }
}
