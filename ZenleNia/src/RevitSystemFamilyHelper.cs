using Autodesk.Revit.DB;

namespace ZenleNia
{
    /// <summary>
    /// Tag values for elements of system families (walls, floors, roofs, ...), which have no family
    /// symbol: "Category : Family : Type" from the element's type, and the type's function.
    /// </summary>
    class RevitSystemFamilyHelper
    {
        internal static string CreateTagString(Element elem)
        {
            ElementType type = elem.Document.GetElement(elem.GetTypeId()) as ElementType;
            if (type == null)
                return elem.Category.Name + " : " + elem.Name;
            return elem.Category.Name + " : " + type.FamilyName + " : " + type.Name;
        }

        // the function (e.g. Exterior, Interior) of the element or its type; null when it has none
        internal static string CreateFunctionTagString(Element elem)
        {
            Parameter function = elem.get_Parameter(BuiltInParameter.FUNCTION_PARAM);
            if (function == null)
            {
                Element type = elem.Document.GetElement(elem.GetTypeId());
                if (type != null)
                    function = type.get_Parameter(BuiltInParameter.FUNCTION_PARAM);
            }
            if (function == null)
                return null;
            return RevitParameterHelper.GetParameterValueString(function, elem);
        }
    }
}
