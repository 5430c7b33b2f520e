/*
 * Declares an empty public class that has no members or behavior.
 */
using System.CodeDom;
using log4net;
using System.Timers;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.UI;

namespace ZenleNia.Interop.Revit
{
    public class RevitExportMemTest
    {
    }
}
