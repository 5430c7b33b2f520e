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
        private static readonly Guid SceneId = new Guid("3c0a5e1d-9b7f-4e2a-8c61-d4f2a7b90e13");

        [Fact]
        public void NewExport_RefusesAModelNeverSaved()
        {
            using (PluginRun run = new PluginRun())
            {
                string message;
                Assert.Equal(Result.Cancelled, run.Execute("Unsaved.json", new NewExport(), out message));
                Assert.Equal("Model needs to be saved first", message);
                Assert.Equal(new[] { "[VEO Exporter] Please save the model file first." }, run.LastDialogs.Answered);
            }
        }

        [Fact]
        public void ExportProjectMain_ExportsTheStreamIntoTheUIsCache()
        {
            using (PluginRun run = new PluginRun())
            {
                Guid version = Guid.NewGuid();
                ExportSettings es = settings(run, EnumExportOption.All, version);
                UIApplication uiApp = open("SampleHouse.json");
                Assert.Same(es, export(uiApp, es));

                Assert.False(Directory.Exists(run.CachePath + "PersistenceManagerSQL")); // the native dialog's cache
                using (PersistenceManager_SQL pm = openCache(run, es))
                {
                    PersistenceManagerItem stream = Assert.Single(pm.GetAllDataStreamsInProject(PluginRun.ProjectId, run.User));
                    Assert.Equal(SceneId, stream.id);
                    Assert.Equal(version, stream.version);

                    SceneGraphNode root = loadNode(pm, run, version, SceneId);
                    Assert.Equal("House", root.Name);
                    Assert.Equal(new[] { "Level 1", "Level 2" }, root.ChildrenList.Select(n => n.Name));
                    SceneGraphExportSettings stored = root.SceneGraphRootData.ExportSettings;
                    Assert.Equal(SceneGraphExportSettings.Types.ExportLocation.ExportSourceLocation, stored.ExportLocation);
                    Assert.Equal("Meters", stored.ModelSourceUnits);

                    // only the parameter the user ticked
                    SceneGraphNode desk = root.ChildrenList[1].ChildrenList.Single(n => n.Name.EndsWith("#1009"));
                    PelteFen.ISceneGraphNode node = PelteFen.AbstractSceneGraphNode.Create(desk);
                    Assert.True(pm.LoadObjectPropertiesIntoNode(SceneId, version, node, run.User).Success);
                    RevitParameter comments = Assert.Single(node.ObjectProperties.Cast<RevitParameter>());
                    Assert.Equal("Comments", comments.GetField(PelteFen.ObjectProperty.ObjectProperty.FMD_PROPERTY_NAME).ValueString);
                }
                Assert.Equal(SceneId, new VEOMetaData().GetSceneId(uiApp.ActiveUIDocument.Document));
            }
        }

        [Fact]
        public void ExportProjectMain_UpdatesTheVersionGiven()
        {
            using (PluginRun run = new PluginRun())
            {
                Guid first = Guid.NewGuid();
                ExportSettings es = settings(run, EnumExportOption.All, first);
                export(open("SampleHouse.json"), es);
                Thread.Sleep(1100); // the catalog's timestamps have one-second precision
                es.DataStreams[0].sceneVersion = first;
                export(open("SampleHouseChanged.json"), es);

                using (PersistenceManager_SQL pm = openCache(run, es))
                {
                    PersistenceManagerItem stream = Assert.Single(pm.GetAllDataStreamsInProject(PluginRun.ProjectId, run.User));
                    Assert.NotEqual(first, stream.version);
                    Assert.Equal(first, lanravan.Guid.Convert(pm.LoadSceneGraphInfo(SceneId, stream.version, run.User).PreviousVersion));
                    SceneGraphNode root = loadNode(pm, run, stream.version, SceneId);
                    Assert.Contains(root.ChildrenList[1].ChildrenList, n => n.Name.EndsWith("#1011"));
                }
            }
        }

        [Fact]
        public void ExportProjectMain_ExportsOnlyTheSelectionWhenAsked()
        {
            using (PluginRun run = new PluginRun())
            {
                Guid version = Guid.NewGuid();
                ExportSettings es = settings(run, EnumExportOption.Selected, version);
                UIApplication uiApp = open("SampleHouse.json");
                uiApp.ActiveUIDocument.Selection.SetElementIds(new List<ElementId> { new ElementId(1009) });
                export(uiApp, es);

                using (PersistenceManager_SQL pm = openCache(run, es))
                {
                    SceneGraphNode root = loadNode(pm, run, version, SceneId);
                    SceneGraphNode level = Assert.Single(root.ChildrenList);
                    Assert.EndsWith("#1009", Assert.Single(level.ChildrenList).Name);
                }
            }
        }

        // the settings the export UI packages for the sample house mapped to a stream "House"
        private static ExportSettings settings(PluginRun run, EnumExportOption option, Guid sceneVersion)
        {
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

        private static UIApplication open(string sampleModel)
        {
            UIApplication uiApp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            uiApp.OpenAndActivateDocument(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample", sampleModel));
            return uiApp;
        }

        private static ExportSettings export(UIApplication uiApp, ExportSettings es)
        {
            using (VEOExporter exporter = new VEOExporter(uiApp))
            using (new DialogAnswerer(TextWriter.Null))
            {
                exporter.Initialize(es);
                return exporter.ExportProjectMain();
            }
        }

        private static PersistenceManager_SQL openCache(PluginRun run, ExportSettings es)
        {
            return new PersistenceManager_SQL(es.CachePath + "PersistenceManagerSQL/", run.User);
        }

        private static SceneGraphNode loadNode(PersistenceManager_SQL pm, PluginRun run, Guid version, Guid nodeId)
        {
            SceneGraphNode node;
            Assert.True(pm.LoadSceneGraphNode(SceneId, version, nodeId, out node, true, run.User).Success);
            return node;
        }
    }
}
