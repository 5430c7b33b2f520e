/*
 * Drives VEOExporter directly with ExportSettings built here, on sample models opened in a fresh
 * UIApplication, then reads the stream back from the SQL cache under the settings' own CachePath.
 * PluginRun still supplies the temporary folder, the user and the cleanup; only the NewExport test
 * goes through PluginRun.Execute. Each export calls Initialize before ExportProjectMain, with
 * dialogs answered either by a DialogAnswerer or, in the location test, by a timer that closes
 * modal forms. The fixed SceneId lets the tests address both the stream and its root node.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ExportUI.Base;
using lanravan;
using NorbeTec;
using PelteFen.ObjectProperty;
using RevitHost;
using Xunit;
using ZenleNia.Interop.VEO;
using ExportParameter = ExportUI.Base.ExportParameter;
using Guid = System.Guid;
using Forms = System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PersistenceManagerItem = NorbeTec.PersistenceManagerItem;

namespace ZenleNia.Tests
{
    /// <summary>
    /// The Revit side of the export UI. The UI itself (VEOExportUI and its windows) is WPF, which
    /// does not run under Mono: what it hands the exporter is built here as its
    /// PackageExportSettings would.
    /// </summary>
    public class VEOExportUITests
    {
        /// <summary>
        /// Used both as the stream id and as the root node id when loading.
        /// </summary>
        private static readonly Guid SceneId = new Guid("3c0a5e1d-9b7f-4e2a-8c61-d4f2a7b90e13");

        /// <summary>
        /// NewExport on an unsaved model cancels, sets the message, and shows exactly one dialog.
        /// </summary>
        [Fact]
        public void NewExport_RefusesAModelNeverSaved()
        {
            using (PluginRun run = new PluginRun())
            {
                string message;
                Assert.Equal(Result.Cancelled, run.Execute("Unsaved.json", "NewExport", out message));
                Assert.Equal("Model needs to be saved first", message);
                // LastDialogs lists the text of every dialog the DialogAnswerer answered during
                // Execute.
                Assert.Equal(new[] { "[VEO Exporter] Please save the model file first." }, run.LastDialogs.Answered);
            }
        }

        /// <summary>
        /// A full export goes into the settings' cache, not PluginRun's, under the scene id and
        /// version given in the settings.
        /// </summary>
        [Fact]
        public void ExportProjectMain_ExportsTheStreamIntoTheUIsCache()
        {
            using (PluginRun run = new PluginRun())
            {
                Guid version = Guid.NewGuid();
                ExportSettings es = settings(run, EnumExportOption.All, version);
                UIApplication uiApp = open("SampleHouse.json");
                // The settings ask for UseRevitLocationFlags.Revit, and the returned settings keep
                // that choice.
                Assert.Equal(UseRevitLocationFlags.Revit, export(uiApp, es).UseRevitLocation);

                Assert.False(Directory.Exists(run.CachePath + "PersistenceManagerSQL")); // the native dialog's cache
                using (PersistenceManager_SQL pm = openCache(run, es))
                {
                    PersistenceManagerItem stream = Assert.Single(pm.GetAllDataStreamsInProject(PluginRun.ProjectId, run.User));
                    Assert.Equal(SceneId, stream.id);
                    // A first export stores its version under exactly the Guid passed as
                    // sceneVersion.
                    Assert.Equal(version, stream.version);

                    SceneGraphNode root = loadNode(pm, run, version, SceneId);
                    Assert.Equal("House", root.Name);
                    Assert.Equal(new[] { "Level 1", "Level 2" }, root.ChildrenList.Select(n => n.Name));
                    // The root carries the export settings; "Meters" comes from the stream's
                    // sourceUnits.
                    SceneGraphExportSettings stored = root.SceneGraphRootData.ExportSettings;
                    Assert.Equal(SceneGraphExportSettings.Types.ExportLocation.ExportSourceLocation, stored.ExportLocation);
                    Assert.Equal("Meters", stored.ModelSourceUnits);

                    // only the parameter the user ticked
                    SceneGraphNode desk = root.ChildrenList[1].ChildrenList.Single(n => n.Name.EndsWith("#1009"));
                    PelteFen.ISceneGraphNode node = PelteFen.AbstractSceneGraphNode.Create(desk);
                    Assert.True(pm.LoadObjectPropertiesIntoNode(SceneId, version, node, run.User).Success);
                    // Mark is passed false where Comments is passed true, and only Comments is
                    // stored.
                    RevitParameter comments = Assert.Single(node.ObjectProperties.Cast<RevitParameter>());
                    Assert.Equal("Comments", comments.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_PROPERTY_NAME).ValueString);
                }
                // The scene id is read back from the document itself, so the export records it in
                // the model.
                Assert.Equal(SceneId, new VEOMetaData().GetSceneId(uiApp.ActiveUIDocument.Document));
            }
        }

        /// <summary>
        /// A second export handed the first version produces a new version whose PreviousVersion is
        /// the first.
        /// </summary>
        [Fact]
        public void ExportProjectMain_UpdatesTheVersionGiven()
        {
            using (PluginRun run = new PluginRun())
            {
                Guid first = Guid.NewGuid();
                ExportSettings es = settings(run, EnumExportOption.All, first);
                export(open("SampleHouse.json"), es);
                Thread.Sleep(1100); // the catalog's timestamps have one-second precision
                // The same settings object is passed again with sceneVersion set to the first
                // version, so the new version builds on it.
                es.DataStreams[0].sceneVersion = first;
                export(open("SampleHouseChanged.json"), es);

                using (PersistenceManager_SQL pm = openCache(run, es))
                {
                    PersistenceManagerItem stream = Assert.Single(pm.GetAllDataStreamsInProject(PluginRun.ProjectId, run.User));
                    Assert.NotEqual(first, stream.version);
                    Assert.Equal(first, lanravan.Guid.Convert(pm.LoadSceneGraphInfo(SceneId, stream.version, run.User).PreviousVersion));
                    SceneGraphNode root = loadNode(pm, run, stream.version, SceneId);
                    // W7, element #1011 of the changed model, now sits on Level 1.
                    Assert.Contains(root.ChildrenList[0].ChildrenList, n => n.Name.EndsWith("#1011"));
                }
            }
        }

        /// <summary>
        /// With EnumExportOption.Selected only the selected element and its level are exported.
        /// </summary>
        [Fact]
        public void ExportProjectMain_ExportsOnlyTheSelectionWhenAsked()
        {
            using (PluginRun run = new PluginRun())
            {
                Guid version = Guid.NewGuid();
                ExportSettings es = settings(run, EnumExportOption.Selected, version);
                UIApplication uiApp = open("SampleHouse.json");
                // 1009 is the desk on Level 2.
                uiApp.ActiveUIDocument.Selection.SetElementIds(new List<ElementId> { new ElementId(1009) });
                export(uiApp, es);

                using (PersistenceManager_SQL pm = openCache(run, es))
                {
                    SceneGraphNode root = loadNode(pm, run, version, SceneId);
                    // Level 1 holds nothing selected, so only one level remains.
                    SceneGraphNode level = Assert.Single(root.ChildrenList);
                    Assert.EndsWith("#1009", Assert.Single(level.ChildrenList).Name);
                }
            }
        }

        /// <summary>
        /// The stream's transform, tags, note and line option reach the stored root, while the
        /// location choice comes back only in the returned settings.
        /// </summary>
        [Fact]
        public void ExportProjectMain_HandsOnTheStreamsTransformTagsAndNote_AndReturnsTheLocationChoice()
        {
            using (PluginRun run = new PluginRun())
            {
                Guid version = Guid.NewGuid();
                ExportSettings es = settings(run, EnumExportOption.All, version);
                // Ask makes the exporter show a location dialog when the model has a location.
                es.UseRevitLocation = UseRevitLocationFlags.Ask;
                DataStreamInfo dsInfo = es.DataStreams[0];
                // Stored as offset (2, 0, 0), a Z rotation of π/2 radians, which reads back as 90
                // degrees, and scale 2.
                dsInfo.newTranslate = new Translate { MoveXD = 2, RotateZD = Math.PI / 2, ScaleD = 2 };
                dsInfo.newTags = new List<StreamTag> { new StreamTag { TagCategory = "Phase", TagValue = "2" } };
                dsInfo.revisionNote = "Level 2 added";
                // The changed flag is set together with the value, and the root then stores
                // ExportAcadLines as true.
                dsInfo.isAcadLinesChanged = true;
                dsInfo.acadLines = true;

                // the sample house at a site, whose location the first export asks about
                JObject model = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample", "SampleHouse.json")));
                // Adds one location, "Site", 100 east-west; the file is written into the run's
                // folder so Dispose removes it, and that folder must be created first.
                model["locations"] = new JArray(new JObject { ["name"] = "Site", ["eastWest"] = 100.0 });
                Directory.CreateDirectory(run.CachePath);
                File.WriteAllText(run.CachePath + "SiteHouse.json", model.ToString());

                ExportSettings returned;
                // open joins the sample folder with this path, but Path.Combine returns the second
                // path unchanged when it is rooted, so the absolute path is used as is.
                using (VEOExporter exporter = new VEOExporter(open(run.CachePath + "SiteHouse.json")))
                using (Forms.Timer user = new Forms.Timer { Interval = 100 })
                {
                    // the user keeps the location offered and is not to be asked again
                    user.Tick += (sender, e) =>
                    {
                        // On each 100 ms tick every open modal form gets all its checkboxes ticked
                        // and DialogResult OK, which closes it; ToList takes a snapshot before
                        // forms change.
                        foreach (Forms.Form form in Forms.Application.OpenForms.Cast<Forms.Form>().Where(f => f.Modal).ToList())
                        {
                            foreach (Forms.CheckBox box in form.Controls.OfType<Forms.CheckBox>())
                                box.Checked = true;
                            form.DialogResult = Forms.DialogResult.OK;
                        }
                    };
                    // Started before the export so it is running when the dialog opens; a WinForms
                    // timer ticks on the UI message loop, so it still fires while a modal dialog
                    // runs.
                    user.Start();
                    exporter.Initialize(es);
                    returned = exporter.ExportProjectMain();
                }
                // The kept location, with the checkbox ticked, comes back as Revit, while the
                // settings passed in still say Ask.
                Assert.Equal(UseRevitLocationFlags.Revit, returned.UseRevitLocation);
                Assert.Equal(UseRevitLocationFlags.Ask, es.UseRevitLocation);

                using (PersistenceManager_SQL pm = openCache(run, es))
                {
                    SceneGraphExportSettings stored = loadNode(pm, run, version, SceneId).SceneGraphRootData.ExportSettings;
                    Assert.Equal(SceneGraphExportSettings.Types.ExportLocation.ExportSourceLocation, stored.ExportLocation);
                    // MoveXD 2 becomes the X offset; Y and Z stay 0.
                    Assert.Equal(new[] { 2.0, 0.0, 0.0 }, new[] { stored.ModelOffset.X, stored.ModelOffset.Y, stored.ModelOffset.Z });
                    // π/2 radians read back as 90 degrees, compared to 9 decimal places.
                    Assert.Equal(90.0, stored.ModelRotation.Z, 9);
                    Assert.Equal(2.0, stored.ModelScale);
                    Assert.True(stored.ExportAcadLines);

                    PelteFen.SceneGraphRootNode root = new PelteFen.SceneGraphRootNode();
                    // Tags are loaded into a fresh root node; Phase comes from newTags, and a
                    // Model tag holds "House".
                    Assert.True(pm.LoadSceneGraphTags(SceneId, version, false, root).Success);
                    Assert.Equal("2", root.GetTagValue("Phase", SceneId));
                    Assert.Equal("House", root.GetTagValue("Model", SceneId));

                    System.DateTime timestamp;
                    Guid createdBy, fingerprint;
                    string createdByName, sourceFileName, note;
                    // Only the note is checked; the other out values are required by the
                    // signature.
                    pm.GetModelStreamRevisionInfo(SceneId, version, run.User, out timestamp, out createdBy, out createdByName, out sourceFileName, out note, out fingerprint);
                    Assert.Equal("Level 2 added", note);
                }
            }
        }

        // the settings the export UI packages for the sample house mapped to a stream "House"
        private static ExportSettings settings(PluginRun run, EnumExportOption option, Guid sceneVersion)
        {
            // The same category object is the map key and each parameter's category.
            ExportParameterCategory furniture = new ExportParameterCategory("Furniture");
            DataStreamInfo dsInfo = new DataStreamInfo
            {
                name = "House",
                modelStreamName = "House",
                sourceFileName = "SampleHouse.rvt",
                sourceFilePath = "/models/SampleHouse.rvt",
                sourceUnits = "Meters",
                projectId = PluginRun.ProjectId,
                sceneId = SceneId,
                sceneVersion = sceneVersion,
                newParameterMap = new Dictionary<ExportParameterCategory, List<ExportParameter>>
                {
                    { furniture, new List<ExportParameter> { new ExportParameter(furniture, "Comments", true, false), new ExportParameter(furniture, "Mark", false, false) } }
                }
            };
            // The UI's cache sits under "ui/" in the run's folder, so it is kept apart from
            // PluginRun's own cache and removed with it.
            return new ExportSettings
            {
                ExportOption = option,
                DataStreams = new List<DataStreamInfo> { dsInfo },
                UseRevitLocation = UseRevitLocationFlags.Revit,
                CachePath = run.CachePath + "ui/",
                UserName = "Tester",
                UserId = PluginRun.UserId,
                AccountId = PluginRun.FirmId
            };
        }

        /// <summary>
        /// Each call builds a new Application, so the two exports of one test share no open
        /// document.
        /// </summary>
        private static UIApplication open(string sampleModel)
        {
            UIApplication uiApp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            uiApp.OpenAndActivateDocument(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample", sampleModel));
            return uiApp;
        }

        /// <summary>
        /// Initialize must come before ExportProjectMain; the exporter and the answerer are both
        /// disposed once the export returns.
        /// </summary>
        private static ExportSettings export(UIApplication uiApp, ExportSettings es)
        {
            using (VEOExporter exporter = new VEOExporter(uiApp))
            using (new DialogAnswerer(TextWriter.Null))
            {
                exporter.Initialize(es);
                return exporter.ExportProjectMain();
            }
        }

        /// <summary>
        /// Opens the cache the exporter wrote, under the settings' CachePath.
        /// </summary>
        private static PersistenceManager_SQL openCache(PluginRun run, ExportSettings es)
        {
            return new PersistenceManager_SQL(es.CachePath + "PersistenceManagerSQL/", run.User);
        }

        /// <summary>
        /// Always loads from SceneId; only the version and the node vary.
        /// </summary>
        private static SceneGraphNode loadNode(PersistenceManager_SQL pm, PluginRun run, Guid version, Guid nodeId)
        {
            SceneGraphNode node;
            Assert.True(pm.LoadSceneGraphNode(SceneId, version, nodeId, out node, true, run.User).Success);
            return node;
        }
    }
}
