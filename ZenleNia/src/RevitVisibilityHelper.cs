/*
 * Groups elements into per-file, per-level lists that an export can take. The main document is
 * read through a collector limited to its active view, and each linked document through a
 * collector over all its non-type elements. addLevelKeepers filters one document's elements,
 * groups them by level name and writes the result into both shared maps under the document's file
 * name. A document that keeps no element adds no entry to either map.
 */
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

namespace ZenleNia
{
    /// <summary>
    /// The elements an "Export Visible" export takes: those visible in the active 3D view of the main
    /// document, and those of the documents it links that are not hidden there, per file and level.
    /// </summary>
    class RevitVisibilityHelper
    {
        // file name -> level name -> elements, levels sorted by elevation; levelInfoMapMap gets file name -> level name -> LevelInfo
        internal static Dictionary<string, Dictionary<string, List<Element>>> GetLevelKeeperMap(Document doc, ref Dictionary<string, Dictionary<string, LevelInfo>> levelInfoMapMap)
        {
            Dictionary<string, Dictionary<string, List<Element>>> levelKeeperMap = new Dictionary<string, Dictionary<string, List<Element>>>();
            // Reassigned rather than cleared, so whatever map the caller passed in by ref is
            // replaced, not added to.
            levelInfoMapMap = new Dictionary<string, Dictionary<string, LevelInfo>>();

            // Only this collector is scoped to a view; the linked-document collectors below have
            // no view filter.
            addLevelKeepers(doc, new FilteredElementCollector(doc, doc.ActiveView.Id), levelKeeperMap, levelInfoMapMap);
            foreach (Document linkedDoc in ExportRevitToM6.getDocsLinkedFromActiveDoc(doc))
                addLevelKeepers(linkedDoc, new FilteredElementCollector(linkedDoc).WhereElementIsNotElementType(), levelKeeperMap, levelInfoMapMap);
            return levelKeeperMap;
        }

        private static void addLevelKeepers(Document doc, FilteredElementCollector visibleElements,
            Dictionary<string, Dictionary<string, List<Element>>> levelKeeperMap, Dictionary<string, Dictionary<string, LevelInfo>> levelInfoMapMap)
        {
            Options geomOpt = new Options();
            geomOpt.DetailLevel = ViewDetailLevel.Fine;
            Dictionary<string, List<Element>> levelElems = new Dictionary<string, List<Element>>();
            Dictionary<string, LevelInfo> levelInfoMap = new Dictionary<string, LevelInfo>();
            foreach (Element elem in visibleElements)
            {
                Category cat = elem.Category;
                // Elements without a category are skipped, as are legend and detail components.
                if (cat == null || CategoryHelper.IsLegendComponent(cat) || CategoryHelper.IsDetailComponent(cat))
                    continue;
                if (elem is Room) // rooms are added to their levels when the export starts
                    continue;
                IEnumerable<GeometryObject> geomObjects;
                // Elements that yield no geometry objects at Fine detail are left out.
                if (!RevitElementHelper.GetElemGeometryObjects(elem, geomOpt, out geomObjects))
                    continue;

                LevelInfo levelInfo = RevitElementHelper.GetLevelInfo(elem);
                // The first element found on a level registers that level's LevelInfo; later
                // elements with the same level name reuse it.
                if (!levelElems.ContainsKey(levelInfo.Name))
                {
                    levelElems.Add(levelInfo.Name, new List<Element>());
                    levelInfoMap.Add(levelInfo.Name, levelInfo);
                }
                levelElems[levelInfo.Name].Add(elem);
                // Area and path reinforcement also bring their rebars onto the same level list.
                if ((elem is Autodesk.Revit.DB.Structure.AreaReinforcement) || (elem is Autodesk.Revit.DB.Structure.PathReinforcement))
                    levelElems[levelInfo.Name].AddRange(RevitElementHelper.GetRebars(elem));
            }
            if (levelElems.Count == 0)
                return;

            List<LevelInfo> sortedLevels = new List<LevelInfo>(levelInfoMap.Values);
            // Ascending elevation. For example, levels at 3.5 and 0.0 are added to
            // levelElemsSorted with 0.0 first.
            sortedLevels.Sort((a, b) => a.Elevation.CompareTo(b.Elevation));
            Dictionary<string, List<Element>> levelElemsSorted = new Dictionary<string, List<Element>>();
            foreach (LevelInfo info in sortedLevels)
                levelElemsSorted.Add(info.Name, levelElems[info.Name]);

            // The key is the file name without its folder, so a later document with the same file
            // name replaces an earlier entry in both maps.
            string modelName = Path.GetFileName(doc.PathName);
            levelKeeperMap[modelName] = levelElemsSorted;
            levelInfoMapMap[modelName] = levelInfoMap;
        }
    }
}
