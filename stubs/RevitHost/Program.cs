// Stand-in for Revit (a CAD host, not rebuilt) running one of the plug-in's external commands:
// opens a JSON model file with the Revit API stand-in (stubs/RevitAPI) as the active document,
// builds the ExternalCommandData, loads ZenleNia.dll from beside this program as Revit loads an
// add-in, runs the command named by its class and prints the Result and message. Message boxes
// and dialogs the command opens are answered by DialogAnswerer. The plug-in uses WinForms, which
// needs an X display under Mono: run under xvfb-run.
//   mono RevitHost.exe <model.json> <command class>     e.g. ExportCommand, AddParameters
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono RevitHost.exe <model.json> <command class>");
                return 2;
            }

            UIApplication uiApp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            uiApp.OpenAndActivateDocument(args[0]);
            ExternalCommandData data = new ExternalCommandData(uiApp);

            string addIn = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "ZenleNia.dll");
            IExternalCommand command = CreateCommand(Assembly.LoadFrom(addIn), args[1]);

            string message = "";
            Result result;
            using (new DialogAnswerer(Console.Out))
                result = command.Execute(data, ref message, new ElementSet());

            Console.WriteLine("Result: " + result);
            if (!string.IsNullOrEmpty(message))
                Console.WriteLine("Message: " + message);
            return result == Result.Succeeded ? 0 : 1;
        }

        /// <summary>The add-in's IExternalCommand with this full or short class name.</summary>
        public static IExternalCommand CreateCommand(Assembly addIn, string className)
        {
            Type type = addIn.GetTypes().FirstOrDefault(t => typeof(IExternalCommand).IsAssignableFrom(t) && !t.IsAbstract
                                                              && (t.FullName == className || t.Name == className));
            if (type == null)
                throw new ArgumentException(addIn.GetName().Name + " has no external command " + className);
            return (IExternalCommand)Activator.CreateInstance(type);
        }
    }
}
