using ExportUI.Base;
using ExportUI.Interop;

using log4net;


namespace VEO_AutoCAD_Plugin.Interop.AutoCAD
{
    public class AutoCADInterop : AutoCADInteropBase
    {
    } // eof class AutoCADInterop
} // eof ns VEO_AutoCAD_Plugin.Interop.AutoCAD
