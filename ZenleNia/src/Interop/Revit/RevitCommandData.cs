/*
 * Keeps one shared RevitCommandData whose command data and controlled application are assigned by
 * callers and read back, deriving UIApplication and Application from the stored command data.
 */
using System.Security.Cryptography;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using log4net.Core;
using Autodesk.Revit.UI;
using Application = Autodesk.Revit.ApplicationServices.Application;

namespace ZenleNia.Interop.Revit
{
    internal sealed class RevitCommandData
    {
        private ExternalCommandData _commandData;
        private UIControlledApplication _uiControlledApplication;

        internal static RevitCommandData Instance => Nested.Instance;

        internal ExternalCommandData CommandData { get => _commandData; set => _commandData = value; }
        internal UIControlledApplication UIControlledApplication { get => _uiControlledApplication; set => _uiControlledApplication = value; }

        internal UIApplication UIApplication => CommandData?.Application;
        /// <summary>
        /// Unlike UIApplication, this dereferences CommandData directly, so it throws
        /// NullReferenceException while CommandData is unset.
        /// </summary>
        internal Autodesk.Revit.ApplicationServices.Application Application => CommandData.Application.Application;
    }

    internal class Nested
    {
        /// <summary>
        /// The explicit static constructor defers initializing Instance until Nested is first used.
        /// </summary>
        static Nested() { }
        internal static readonly RevitCommandData Instance = new RevitCommandData();
    }
}
