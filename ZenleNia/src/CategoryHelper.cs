/*
 * Classifies Revit categories for the export. A static name table maps category names to a
 * scene-graph physical type, and a set of predicates says whether a category is a door, duct,
 * rebar and so on. The predicates compare category ids against built-in categories, which are
 * looked up from the document's category settings on first use and cached in static fields. Init
 * must run once per document before any predicate: it stores the settings every lookup reads and
 * clears the cache so ids from an earlier document are not reused. Some predicates combine others;
 * for example, ducting includes duct fittings, and the zero-face check tests a dozen categories in
 * turn.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using PelteFen;
using static lanravan.SceneGraphNode.Types;

namespace ZenleNia
{
    /// <summary>
    /// All state is static, so the cache holds one document at a time, and calling Init for another
    /// document replaces it.
    /// </summary>
    class CategoryHelper
    {
        /// <summary>
        /// Category settings of the document given to Init, read by every lazy lookup below. Before
        /// the first Init it is null, so a predicate called then throws on its first lookup.
        /// </summary>
        private static Categories categories;
        /// <summary>
        /// Per-document cache of built-in categories, where null means not looked up yet. Each
        /// predicate fills only the fields it needs, so a category nobody asks about is never
        /// fetched.
        /// </summary>
        private static Category Doors, Windows, Stairs, Railings, Balusters, CurtainWallPanels, CurtainWallMullions, Lines, Planting,
            Columns, StructuralColumns, StructuralFraming, PlumbingFixtures, LightingFixtures, SpecialityEquipment,
            MechanicalEquipment, ElectricalEquipment, Furniture, LegendComponents, Ceilings, Roofs, AirTerminals,
            DuctFittings, Ducts, FlexDucts, Pipes, PipeFittings, PipeAccessories, Sprinklers, Rebar, DetailComponents,
            Rooms, Zones;

        /// <summary>
        /// Maps a category's display name to a physical type for GetPhysicalType. Only exact,
        /// case-sensitive names match, so a category whose name differs in any way finds no entry.
        /// Several names share a type; for example "Landings", "Ramps" and "Runs" all give
        /// Stairway. A duplicate key would make the collection initializer throw when the class is
        /// first used, which would break every member of the class.
        /// </summary>
        private static Dictionary<string, PhysicalType> _catTypeMap = new Dictionary<string, PhysicalType>()
        {
            { "Analytical Floors", PhysicalType.Floor },
            { "Analytical Foundation Slabs", PhysicalType.Foundation },
            { "Analytical Walls", PhysicalType.Wall },
            { "Casework", PhysicalType.Furnishing },
            { "Curtain Panels", PhysicalType.CurtainPanel },
            { "Curtain Wall Mullions", PhysicalType.CurtainMullion },
            { "Detail Items", PhysicalType.DetailItem },
            { "Entourage", PhysicalType.Entourage },
            { "Furniture Systems", PhysicalType.Furnishing },
            { "Generic Models", PhysicalType.DetailItem },
            { "Landings", PhysicalType.Stairway },
            { "Mass", PhysicalType.Mass },
            { "Mass Floor", PhysicalType.Mass },
            { "Pads", PhysicalType.Entourage },
            { "Parking", PhysicalType.Entourage },
            { "Ramps", PhysicalType.Stairway },
            { "Rooms", PhysicalType.Room },
            { "Runs", PhysicalType.Stairway },
            { "Site", PhysicalType.Entourage },
            { "Slab Edges", PhysicalType.Floor },
            { "Spaces", PhysicalType.Room },
            { "Structural Foundations", PhysicalType.Foundation },
            { "Structural Stiffeners", PhysicalType.SteelBeam },
            { "Top Rails", PhysicalType.Handrail },
            { "Wall Sweeps", PhysicalType.Wall },

            // Mechanical, Electrical, and Plumbing categories
            { "Cable Trays", PhysicalType.MepEquipment },
            { "Cable Tray Fittings", PhysicalType.MepEquipment },
            { "Conduits", PhysicalType.MepEquipment },
            { "Conduit Fittings", PhysicalType.MepEquipment },
            { "Electrical Fixtures", PhysicalType.MepEquipment },
            { "Lighting Devices", PhysicalType.ElectricLight },

            // Generic Housing categories
            { "Ceilings", PhysicalType.Ceiling },
            { "Columns", PhysicalType.HCol },
            { "Doors", PhysicalType.Door },
            { "Electrical Equipment", PhysicalType.MepEquipment },
            { "Floors", PhysicalType.Floor },
            { "Furniture", PhysicalType.Furnishing },
            { "Lighting Fixtures", PhysicalType.ElectricLight },
            { "Plumbing Fixtures", PhysicalType.Plumbing },
            { "Railings", PhysicalType.Handrail },
            { "Roofs", PhysicalType.Roof },
            { "Specialty Equipment", PhysicalType.SpcProduct },
            { "Structural Columns", PhysicalType.SteelColumn },
            { "Structural Framing", PhysicalType.SteelBeam },
            { "Topography", PhysicalType.Entourage },
            { "Windows", PhysicalType.Window },

            // Mechanical, Electrical, and Plumbing categories
            { "Air Terminals", PhysicalType.MechanicalEquipment },
            { "Ducts", PhysicalType.MechanicalEquipment },
            { "Duct Fittings", PhysicalType.MechanicalEquipment },
            { "Flex Ducts", PhysicalType.MechanicalEquipment },
            { "Mechanical Equipment", PhysicalType.Mechanical },
            { "Pipes", PhysicalType.PipeCurve },
            { "Pipe Fittings", PhysicalType.PipeCurve },
            { "Sprinklers", PhysicalType.FireSprinkler }
        };

        // We want to exclude all subcategories of certain types from processing, so that we do not show them in
        // the Elements tab in the model browser.  Hence, we exclude the whole category.  This should NOT be applied to
        // specific found instances of these types, as we still want to include them in BIM MEP elements data.
        public static readonly ReadOnlyCollection<string> IgnoredCategories = new ReadOnlyCollection<string>(
            new List<string>() {"Boundary Conditions",
        });

        /// <summary>
        /// Looks up the element's category name in the name table. For an unlisted name,
        /// TryGetValue leaves the out value at default(PhysicalType), so the caller gets the enum's
        /// zero member rather than an error. For example, "Walls" is not listed and yields that
        /// default, while "Wall Sweeps" yields Wall. The element must have a category, because its
        /// Name is read directly.
        /// </summary>
        public static PhysicalType GetPhysicalType(Element element)
        {
            PhysicalType physicalType;
            _catTypeMap.TryGetValue(element.Category.Name, out physicalType);
            return physicalType;
        }


        /// <summary>
        /// Call this at the start of each document's processing, before any Is* predicate. It takes
        /// the document's category settings and resets every cached category, so the next predicate
        /// call looks its category up again in this document.
        /// </summary>
        internal static void Init(Document doc)
        {
            categories = doc.Settings.Categories;

            // Initialize all to null.  We can then look them up whenever we need them, but only perform
            // the lookup once per document (per run).
            Doors = null;
            Windows = null;
            Stairs = null;
            Railings = null;
            Balusters = null;
            CurtainWallPanels = null;
            CurtainWallMullions = null;
            Lines = null;
            Planting = null;
            Columns = null;
            StructuralColumns = null;
            StructuralFraming = null;
            PlumbingFixtures = null;
            LightingFixtures = null;
            SpecialityEquipment = null;
            MechanicalEquipment = null;
            ElectricalEquipment = null;
            Furniture = null;
            LegendComponents = null;
            Ceilings = null;
            Roofs = null;
            AirTerminals = null;
            DuctFittings = null;
            Ducts = null;
            FlexDucts = null;
            Pipes = null;
            PipeFittings = null;
            PipeAccessories = null;
            Sprinklers = null;
            Rebar = null;
            DetailComponents = null;
            Rooms = null;
            Zones = null;
        }

        /// <summary>
        /// True when cat is the Rooms or the HVAC Zones category. Both are loaded together the
        /// first time Rooms is found unset, so Zones is never looked up alone.
        /// </summary>
        internal static bool IsRoomOrZone(Category cat)
        {
            if (Rooms == null)
            {
                Rooms = categories.get_Item(BuiltInCategory.OST_Rooms);
                Zones = categories.get_Item(BuiltInCategory.OST_HVAC_Zones);
            }

            // We process Rooms and Zones differently.  In this particular case, we only want to perform some certain activities rather
            // than a general process as we do for all other elements.
            int catId = cat.Id.IntegerValue;
            // Categories are compared by integer id rather than as objects, so two different
            // Category instances for the same category still match.
            return (catId == Rooms.Id.IntegerValue || catId == Zones.Id.IntegerValue);
        }

        /// <summary>
        /// True for duct curves, flex ducts, air terminals and duct fittings. The first three are
        /// cached together when Ducts is unset. Fittings go through IsDuctFitting, which keeps its
        /// own field, so a call here may also fill DuctFittings.
        /// </summary>
        internal static bool IsDucting(Category cat)
        {
            if (Ducts == null)
            {
                Ducts = categories.get_Item(BuiltInCategory.OST_DuctCurves);
                FlexDucts = categories.get_Item(BuiltInCategory.OST_FlexDuctCurves);
                AirTerminals = categories.get_Item(BuiltInCategory.OST_DuctTerminal);
            }
            int catId = cat.Id.IntegerValue;
            return (Ducts.Id.IntegerValue == catId || FlexDucts.Id.IntegerValue == catId || AirTerminals.Id.IntegerValue == catId
                || (IsDuctFitting(cat)));
        }

        /// <summary>
        /// True only for the duct fitting category. It is used on its own by
        /// IsSupportedCategoryForLines and as part of IsDucting.
        /// </summary>
        internal static bool IsDuctFitting(Category cat)
        {
            if (DuctFittings == null)
                DuctFittings = categories.get_Item(BuiltInCategory.OST_DuctFitting);
            return (DuctFittings.Id.IntegerValue == cat.Id.IntegerValue);
        }

        /// <summary>
        /// True for pipe curves, pipe accessories and pipe fittings. Curves and accessories are
        /// cached together, and fittings go through IsPipeFitting. Sprinklers are not included
        /// here; IsSprinkler tests them separately.
        /// </summary>
        internal static bool IsPiping(Category cat)
        {
            if (Pipes == null)
            {
                Pipes = categories.get_Item(BuiltInCategory.OST_PipeCurves);
                PipeAccessories = categories.get_Item(BuiltInCategory.OST_PipeAccessory);
            }
            int catId = cat.Id.IntegerValue;
            return (Pipes.Id.IntegerValue == catId || PipeAccessories.Id.IntegerValue == catId || IsPipeFitting(cat));
        }

        internal static bool IsPipeFitting(Category cat)
        {
            if (PipeFittings == null)
                PipeFittings = categories.get_Item(BuiltInCategory.OST_PipeFitting);
            return (PipeFittings.Id.IntegerValue == cat.Id.IntegerValue);
        }

        internal static bool IsSprinkler(Category cat)
        {
            if (Sprinklers == null)
                Sprinklers = categories.get_Item(BuiltInCategory.OST_Sprinklers);
            return (Sprinklers.Id.IntegerValue == cat.Id.IntegerValue);
        }

        /// <summary>
        /// Matches only the OST_Rebar category itself, by id. IsSupportedCategoryForLines relies on
        /// this to send bar elements down the line path.
        /// </summary>
        internal static bool IsRebar(Category cat)
        {
            if (Rebar == null)
                Rebar = categories.get_Item(BuiltInCategory.OST_Rebar);
            return Rebar.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsElectricalEquipment(Category cat)
        {
            if (ElectricalEquipment == null)
                ElectricalEquipment = categories.get_Item(BuiltInCategory.OST_ElectricalEquipment);
            return ElectricalEquipment.Id.IntegerValue == cat.Id.IntegerValue;
        }

        /// <summary>
        /// Like the other single-category predicates below, this looks its category up once per
        /// Init and then compares ids, so every later call is one integer comparison.
        /// </summary>
        internal static bool IsDoor(Category cat)
        {
            if (Doors == null)
                Doors = categories.get_Item(BuiltInCategory.OST_Doors);
            return Doors.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsWindow(Category cat)
        {
            if (Windows == null)
                Windows = categories.get_Item(BuiltInCategory.OST_Windows);
            return Windows.Id.IntegerValue == cat.Id.IntegerValue;
        }

        /// <summary>
        /// True for mullions and for curtain panels. The panel half is delegated to
        /// IsCurtainWallPanel, so the two cache fields fill independently.
        /// </summary>
        internal static bool IsCurtainWallComponent(Category cat)
        {
            if (CurtainWallMullions == null)
                CurtainWallMullions = categories.get_Item(BuiltInCategory.OST_CurtainWallMullions);
            return CurtainWallMullions.Id.IntegerValue == cat.Id.IntegerValue || IsCurtainWallPanel(cat);
        }
        internal static bool IsCurtainWallPanel(Category cat)
        {
            if (CurtainWallPanels == null)
                CurtainWallPanels = categories.get_Item(BuiltInCategory.OST_CurtainWallPanels);
            return CurtainWallPanels.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsPlanting(Category cat)
        {
            if (Planting == null)
                Planting = categories.get_Item(BuiltInCategory.OST_Planting);
            return Planting.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsBaluster(Category cat)
        {
            if (Balusters == null)
                Balusters = categories.get_Item(BuiltInCategory.OST_StairsRailingBaluster);
            return Balusters.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsStairs(Category cat)
        {
            if (Stairs == null)
                Stairs = categories.get_Item(BuiltInCategory.OST_Stairs);
            return Stairs.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsRailings(Category cat)
        {
            if (Railings == null)
                Railings = categories.get_Item(BuiltInCategory.OST_StairsRailing);
            return Railings.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsPlumbingFixture(Category cat)
        {
            if (PlumbingFixtures == null)
                PlumbingFixtures = categories.get_Item(BuiltInCategory.OST_PlumbingFixtures);
            return PlumbingFixtures.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsLightingFixture(Category cat)
        {
            if (LightingFixtures == null)
                LightingFixtures = categories.get_Item(BuiltInCategory.OST_LightingFixtures);
            return LightingFixtures.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsStructuralColumn(Category cat)
        {
            if (StructuralColumns == null)
                StructuralColumns = categories.get_Item(BuiltInCategory.OST_StructuralColumns);
            return StructuralColumns.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsStructuralFraming(Category cat)
        {
            if (StructuralFraming == null)
                StructuralFraming = categories.get_Item(BuiltInCategory.OST_StructuralFraming);
            return StructuralFraming.Id.IntegerValue == cat.Id.IntegerValue;
        }

        /// <summary>
        /// Architectural columns only. Structural columns are a separate built-in category tested
        /// by IsStructuralColumn, and the name table likewise maps "Columns" to HCol but
        /// "Structural Columns" to SteelColumn.
        /// </summary>
        internal static bool IsColumn(Category cat)
        {
            if (Columns == null)
                Columns = categories.get_Item(BuiltInCategory.OST_Columns);
            return Columns.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsMechanicalEquipment(Category cat)
        {
            if (MechanicalEquipment == null)
                MechanicalEquipment = categories.get_Item(BuiltInCategory.OST_MechanicalEquipment);
            return MechanicalEquipment.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsSpecialityEquipment(Category cat)
        {
            if (SpecialityEquipment == null)
                SpecialityEquipment = categories.get_Item(BuiltInCategory.OST_SpecialityEquipment);
            return SpecialityEquipment.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsCeiling(Category cat)
        {
            if (Ceilings == null)
                Ceilings = categories.get_Item(BuiltInCategory.OST_Ceilings);
            return Ceilings.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsRoof(Category cat)
        {
            if (Roofs == null)
                Roofs = categories.get_Item(BuiltInCategory.OST_Roofs);
            return Roofs.Id.IntegerValue == cat.Id.IntegerValue;
        }

        internal static bool IsFurniture(Category cat)
        {
            if (Furniture == null)
                Furniture = categories.get_Item(BuiltInCategory.OST_Furniture);
            return Furniture.Id.IntegerValue == cat.Id.IntegerValue;
        }

        /// <summary>
        /// Set once the legend components lookup has returned null. From then on the lookup is not
        /// retried, and matching falls back to the category name.
        /// </summary>
        static bool legendComponentsUndefined = false;  // Need special flag here since LegendComponents is the ONLY category array that can (and does) contain null entries
        /// <summary>
        /// When the built-in legend category exists, this compares ids. Otherwise it returns true
        /// for any category whose name contains "Legend Component" (case-sensitive), so a category
        /// named "Legend Components" matches by substring.
        /// </summary>
        internal static bool IsLegendComponent(Category cat)
        {
            // The flag in this condition keeps a null result from repeating the lookup on every
            // call.
            if ((LegendComponents == null) && (!legendComponentsUndefined))
            {
                LegendComponents = categories.get_Item(Autodesk.Revit.DB.BuiltInCategory.OST_LegendComponents);
                legendComponentsUndefined = (LegendComponents == null);
            }
            if (legendComponentsUndefined)
                return cat.Name.Contains("Legend Component");   // As described in the forum posting, this appears to be how we need to detect a 'Legend Component' in certain versions of Revit.
            else
                return LegendComponents.Id.IntegerValue == cat.Id.IntegerValue;
        }

        /// <summary>
        /// True when cat is the detail components category itself, is named "Detail Items", or has
        /// a parent named "Detail Items". The parent test makes subcategories count too: a
        /// subcategory of Detail Items passes the last check even though its own id and name
        /// differ. Unlike most predicates here, this compares Category objects with Equals instead
        /// of integer ids.
        /// </summary>
        internal static bool IsDetailComponent(Category cat)
        {
            if (DetailComponents == null)
                DetailComponents = categories.get_Item((Autodesk.Revit.DB.BuiltInCategory.OST_DetailComponents));
            if (DetailComponents.Equals(cat))
                return true;
            if (cat.Name.Equals("Detail Items"))
                return true;
            Category parentCat = cat.Parent;
            return parentCat != null && parentCat.Name.Equals("Detail Items"); // Children of generic annotation category count, too
        }

        /// <summary>
        /// True only for the Lines category, compared with Category.Equals rather than by id.
        /// </summary>
        internal static bool IsLine(Category cat)
        {
            if (Lines == null)
                Lines = categories.get_Item((Autodesk.Revit.DB.BuiltInCategory.OST_Lines));
            return Lines.Equals(cat);
        }

        /// <summary>
        /// Picks the categories handled as lines: lines, planting, pipe fittings, duct fittings and
        /// rebar return true, and everything else returns false. Each check may fill its own cache
        /// field on first use.
        /// </summary>
        internal static bool IsSupportedCategoryForLines(Category cat)
        {
            /* Lines */
            if (IsLine(cat) || IsPlanting(cat) || IsPipeFitting(cat) || IsDuctFitting(cat))
                return true;

            // We also try processing rebar lines because some projects use bars defined by lines, rather than bars
            // with general formulation.  Bar categories are: Rebar, AreaRebar, PathRebar
            if (CategoryHelper.IsRebar(cat))
                return true;

            return false;
        }

        /// <summary>
        /// The answer depends only on the element's category. Doors, windows, stairs, railings,
        /// architectural columns, balusters, furniture, lighting fixtures, specialty and mechanical
        /// equipment, and curtain panels return true; all others return false. The checks run in
        /// pairs in that order and stop at the first match, so a door returns before any later
        /// category is looked up. The element must have a category.
        /// </summary>
        internal static bool IsOkToHaveSolidWithZeroFaces(Element elem, Solid solid)
        {
            Category cat = elem.Category;

            // Furniture, doors, windows, stairs, balusters, railings, ...   This is a bit of a fudge as it's possible that
            // we could have a piece of furniture, for example, that is ONLY composed of lines in Revit, in which case we won't record dimensions.
            // We could get more painstakingly detailed and actually examine the geometry or lack thereof to more firmly confirm this scenario.
            // We're not quite sure exactly what it takes to bring this scenario to the surface, so we'll be a bit lax here and add
            // more and more special conditions as we find them.
            if (IsDoor(cat) || IsWindow(cat))
                return true;
            else if (IsStairs(cat) || IsRailings(cat))
                return true;
            else if (IsColumn(cat) || IsBaluster(cat))
                return true;
            else if (IsFurniture(cat) || IsLightingFixture(cat))
                return true;
            else if (IsSpecialityEquipment(cat) || IsMechanicalEquipment(cat))
                return true;
            else if (IsCurtainWallPanel(cat))
                return true; // Internal curtain panels, those that don't host wall panels, can be completely zero-ed in some sort of versions

            return false;
        }

        /// <summary>
        /// Builds a text listing of the element's parameter definition names: a header line with
        /// the element name, then every name followed by ", " on one line, then a line end. For an
        /// element named "Wall 1" with parameters Length and Area, the result is the header, a
        /// newline, "Length, Area, " and a newline. The order follows the parameter set's forward
        /// iterator.
        /// </summary>
        public static string DumpParameterDefinitionNames(Element elem)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("Parameter definition names for element " + elem.Name);
            ParameterSetIterator psIt = elem.Parameters.ForwardIterator();
            while (psIt.MoveNext())
            {
                Parameter para = (Parameter)psIt.Current;
                sb.Append(para.Definition.Name);
                sb.Append(", ");
                switch (para.StorageType)
                {
                    case StorageType.Integer:
                        int intValue = para.AsInteger();
                        break;
                    case StorageType.Double:
                        double doubleValue = para.AsDouble();
                        break;
                    case StorageType.ElementId:
                        ElementId idValue = para.AsElementId();
                        int idInt = idValue.IntegerValue;
                        break; 
                    case StorageType.String:
                        string strValue = para.AsString();
                        break;
                }
            }
            sb.AppendLine("");
            return sb.ToString();
        }

    }
}
