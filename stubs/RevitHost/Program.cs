// Stand-in for Revit (a CAD host, not rebuilt) running one of the plug-in's external commands:
// opens a JSON model file with the Revit API stand-in (stubs/RevitAPI) as the active document,
// builds the ExternalCommandData, finds the command named by its class through the add-in
// manifests (*.addin) beside this program as Revit does (ZenleNia.addin, copied with ZenleNia.dll),
// runs it and prints the Result and message. Message boxes and dialogs the command opens are
// answered by DialogAnswerer. The plug-in uses WinForms, which needs an X display under Mono: run
// under xvfb-run.
//   mono RevitHost.exe <model.json> <command class>     e.g. ExportCommand, AddParameters
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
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

            IExternalCommand command = CreateCommand(Path.GetDirectoryName(typeof(Program).Assembly.Location), args[1]);

            string message = "";
            Result result;
            using (new DialogAnswerer(Console.Out))
                result = command.Execute(data, ref message, new ElementSet());

            Console.WriteLine("Result: " + result);
            if (!string.IsNullOrEmpty(message))
                Console.WriteLine("Message: " + message);
            return result == Result.Succeeded ? 0 : 1;
        }

        /// <summary>
        /// The IExternalCommand with this full or short class name that the add-in manifests in this
        /// folder register: a Command entry's class, else a command of an Application entry's assembly
        /// (the ribbon buttons its OnStartup creates run those; OnStartup itself makes WPF button images,
        /// which Mono lacks, so the ribbon is not built here). An entry's class is loaded as Revit loads
        /// it: by its full name, from the assembly named relative to the manifest.
        /// </summary>
        public static IExternalCommand CreateCommand(string folder, string className)
        {
            List<Assembly> applications = new List<Assembly>();
            foreach (XElement addIn in Directory.GetFiles(folder, "*.addin").SelectMany(f => XDocument.Load(f).Root.Elements("AddIn")))
            {
                Assembly assembly = Assembly.LoadFrom(Path.Combine(folder, (string)addIn.Element("Assembly")));
                Type type = assembly.GetType((string)addIn.Element("FullClassName"), true);
                if ((string)addIn.Attribute("Type") == "Application")
                    applications.Add(assembly);
                else if (type.FullName == className || type.Name == className)
                    return (IExternalCommand)Activator.CreateInstance(type);
            }
            Type command = applications.SelectMany(a => a.GetTypes()).FirstOrDefault(t => typeof(IExternalCommand).IsAssignableFrom(t) && !t.IsAbstract
                                                                                          && (t.FullName == className || t.Name == className));
            if (command == null)
                throw new ArgumentException("no add-in manifest in " + folder + " registers the command " + className);
            return (IExternalCommand)Activator.CreateInstance(command);
        }
    }
}
