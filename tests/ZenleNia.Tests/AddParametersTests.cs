/*
 * Runs the AddParameters command through PluginRun on a sample house model. It checks the
 * shared-parameter file the command writes, the parameters that become visible on model elements,
 * the dialog text it shows and the SharedParametersFilename it leaves behind. The second test runs
 * the command again in the same document with a user file set, and expects the file unchanged and
 * the user's filename restored.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace ZenleNia.Tests
{
    /// <summary>
    /// AddParameters: VEO_NameOverride and VEO_Tag in the plug-in's shared-parameter file, bound to
    /// every category that takes bound parameters; the user's own shared-parameter file kept.
    /// </summary>
    public class AddParametersTests
    {
        /// <summary>
        /// The command's parameter file sits beside the plug-in assembly.
        /// </summary>
        private static readonly string SharedParameterFile = Path.Combine(Path.GetDirectoryName(typeof(AddParameters).Assembly.Location), "VEO_SharedParameterFile.txt");

        [Fact]
        public void AddParameters_WritesTheDefinitionsAndBindsThem()
        {
            // Deleting the file first ensures that the test reads a file written by this run.
            File.Delete(SharedParameterFile);
            using (PluginRun run = new PluginRun())
            {
                string message;
                Assert.Equal(Result.Succeeded, run.Execute("SampleHouse.json", "AddParameters", out message));

                string[] lines = File.ReadAllLines(SharedParameterFile);
                // The file is tab-separated: on PARAM lines the name is field 2 and the type is
                // field 3.
                Assert.Single(lines, l => l.StartsWith("GROUP\t") && l.EndsWith("\tVEO_Definition_Group"));
                Assert.Single(lines, l => l.StartsWith("PARAM\t") && l.Split('\t')[2] == "VEO_NameOverride" && l.Split('\t')[3] == "TEXT");
                Assert.Single(lines, l => l.StartsWith("PARAM\t") && l.Split('\t')[2] == "VEO_Tag");

                Document doc = run.LastApplication.ActiveUIDocument.Document;
                // These element ids come from SampleHouse.json.
                Element wall = doc.GetElement(new ElementId(1001)), desk = doc.GetElement(new ElementId(1009));
                Assert.NotNull(wall.LookupParameter("VEO_Tag"));
                Assert.NotNull(desk.LookupParameter("VEO_NameOverride"));
                Assert.Null(doc.GetElement(new ElementId(500)).LookupParameter("VEO_Tag")); // a base point takes no bound parameters
                Assert.Equal("", run.LastApplication.Application.SharedParametersFilename);
                Assert.Equal(new[] { "[VEO Exporter] All VEO parameters are accessible in the Text group of Instance Properties." }, run.LastDialogs.Answered);
            }
        }

        [Fact]
        public void AddParameters_ReusesTheFileDefinitionsAndReportsBindingsAlreadyThere()
        {
            using (PluginRun run = new PluginRun())
            {
                string message;
                Assert.Equal(Result.Succeeded, run.Execute("SampleHouse.json", "AddParameters", out message));
                string written = File.ReadAllText(SharedParameterFile);

                // a second run in the same document: the definitions are found, not created again
                string userFile = Path.Combine(run.CachePath, "user-parameters.txt");
                UIApplication app = run.LastApplication;
                app.Application.SharedParametersFilename = userFile;
                message = "";
                // TextWriter.Null keeps the answered dialogs out of the output while they are
                // still recorded in Answered.
                using (RevitHost.DialogAnswerer dialogs = new RevitHost.DialogAnswerer(TextWriter.Null))
                {
                    Assert.Equal(Result.Succeeded, new AddParameters().Execute(new ExternalCommandData(app), ref message, new ElementSet()));
                    // The bindings already exist, so the command reports a partial result and
                    // names the parameter that was not added.
                    Assert.StartsWith("[VEO Exporter] Not all VEO parameters were successfully added.", dialogs.Answered.Single());
                    Assert.Contains("\tVEO_NameOverride", dialogs.Answered.Single());
                }
                // Byte-identical file text shows that the existing definitions were reused and not
                // written again.
                Assert.Equal(written, File.ReadAllText(SharedParameterFile));
                // The user's filename, set before the run, is the one left in place afterward.
                Assert.Equal(userFile, app.Application.SharedParametersFilename);
            }
        }
    }
}
