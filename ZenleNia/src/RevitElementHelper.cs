/*
 * Derives level information and raw geometry for Revit elements. GetLevelInfo uses the element's
 * own level when it is set and otherwise falls back to a category-specific level parameter for
 * stairs, railings and structural framing. It turns the level id into a name, elevation and unique
 * id through getLevelInfoFromLevelId. GetElemGeometryObjects returns the element's normal geometry
 * when it has any, and for rebar falls back to bar centerline curves. GetRebars expands area and
 * path reinforcement into their in-system bars.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System.Collections.Generic;

namespace ZenleNia
{
    class RevitElementHelper
    {
        /// <summary>
        /// The checks are tried in order, and the first that finds a level parameter wins. An
        /// element with no level, or of another category, gets a LevelInfo whose fields are not set
        /// here. Stairs use their top level parameter, while railings and framing use their base or
        /// support level.
        /// </summary>
        public static LevelInfo GetLevelInfo(Element elem)
        {
            LevelInfo info = new LevelInfo();

            // A valid LevelId takes precedence even for stairs, railings and framing, so their
            // parameters are consulted only when the element itself has no level.
            if (elem.LevelId != null && elem.LevelId != ElementId.InvalidElementId)
            {
                ElementId levelId = elem.LevelId;
                info = getLevelInfoFromLevelId(elem, levelId);
                return info;
            }

            if (CategoryHelper.IsStairs(elem.Category))
            {
                Parameter pa = elem.get_Parameter(BuiltInParameter.STAIRS_ATTR_TOP_LEVEL_PARAM);
                if (pa != null)
                {
                    ElementId levelId = pa.AsElementId();
                    info = getLevelInfoFromLevelId(elem, levelId);
                    return info;
                }
            }

            if (CategoryHelper.IsRailings(elem.Category))
            {
                Parameter pa = elem.get_Parameter(BuiltInParameter.STAIRS_RAILING_BASE_LEVEL_PARAM);
                if (pa != null)
                {
                    ElementId levelId = pa.AsElementId();
                    info = getLevelInfoFromLevelId(elem, levelId);
                    return info;
                }
            }

            if (CategoryHelper.IsStructuralFraming(elem.Category))
            {
                Parameter pa = elem.get_Parameter(BuiltInParameter.STRUCTURAL_FRAME_SUPPORT_LEVEL);
                if (pa != null)
                {
                    ElementId levelId = pa.AsElementId();
                    info = getLevelInfoFromLevelId(elem, levelId);
                    return info;
                }
            }

            if (elem is WallFoundation)
            {
            }
            return info;
        }

        /// <summary>
        /// Resolves the id in the element's own document. When the id does not name a Level, for
        /// example InvalidElementId or a non-level element, this returns an empty LevelInfo rather
        /// than null.
        /// </summary>
        private static LevelInfo getLevelInfoFromLevelId(Element elem, ElementId levelId)
        {
            LevelInfo info = new LevelInfo();

            Element e = elem.Document.GetElement(levelId);
            if (e is Level)
            {
                info.Name = e.Name;
                info.Elevation = (e as Level).Elevation;
                info.RevitUniqueId = e.UniqueId;
                return info;
            }
            else
                return info;
        }



        /// <summary>
        /// Returns either true with a non-empty sequence in geomObjects, or false. Detail curves
        /// return false at once. Ordinary geometry is used whenever get_Geometry yields at least
        /// one object. Only when it yields none does rebar get centerline curves, with the detail
        /// level choosing the arguments: Fine sets the first flag and asks for planar curves only,
        /// while other levels include all multiplanar curves. On false, geomObjects may be null or
        /// an empty sequence.
        /// </summary>
        public static bool GetElemGeometryObjects(Element elem, Options opt, out IEnumerable<GeometryObject> geomObjects)
        {
            geomObjects = null;
            if (elem is DetailCurve)
                return false;   // Funky occasional divide-by-zero occurs unless we skip detail curves.

            GeometryElement elemGeom = elem.get_Geometry(opt);
            bool isDebugGeometry = false;
            if (elemGeom != null)
            {
                // isDebugGeometry becomes true as soon as enumeration yields a first object, so
                // empty geometry is treated the same as no geometry element at all.
                isDebugGeometry = elemGeom.GetEnumerator().MoveNext();
            }

            if (isDebugGeometry)
            {
                geomObjects = elemGeom;
                return true;
            }
            else
            {
                // Elements that are neither Rebar nor RebarInSystem fall through with geomObjects
                // still null, and the method returns false.
                if (elem is Rebar)
                {
                    Rebar r = elem as Rebar;
                    if (opt.DetailLevel == ViewDetailLevel.Fine)
                        geomObjects = r.GetCenterlineCurves(true, false, false, MultiplanarOption.IncludeOnlyPlanarCurves, 0);
                    else
                        geomObjects = r.GetCenterlineCurves(false, false, false, MultiplanarOption.IncludeAllMultiplanarCurves, 0);
                }
                else if (elem is RebarInSystem)
                {
                    RebarInSystem r = elem as RebarInSystem;
                    geomObjects = r.GetCenterlineCurves((opt.DetailLevel == ViewDetailLevel.Fine), false, false);
                }

                if (geomObjects == null)
                    return false;
                if (!geomObjects.GetEnumerator().MoveNext())
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Returns the in-system bars of area or path reinforcement, skipping ids that do not
        /// resolve to a RebarInSystem. For any other element the result is an empty list, never
        /// null.
        /// </summary>
        internal static List<Element> GetRebars(Element elem)
        {
            List<Element> rebars = new List<Element>();
            IList<ElementId> rebarsIds = null;

            if (elem is AreaReinforcement)
                rebarsIds = (elem as AreaReinforcement).GetRebarInSystemIds();
            else  if (elem is PathReinforcement)
                rebarsIds = (elem as PathReinforcement).GetRebarInSystemIds();

            if (rebarsIds != null)
            {
                foreach (ElementId rebarId in rebarsIds)
                {
                    RebarInSystem rebar = elem.Document.GetElement(rebarId) as RebarInSystem;
                    if (rebar != null)
                        rebars.Add(rebar);
                }
            }
            return rebars;
        }
    }
}
