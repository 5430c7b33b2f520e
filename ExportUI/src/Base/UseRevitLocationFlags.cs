/*
 * Values of the saved location choice (Settings.UseRevitLocation, ExportSettings.UseRevitLocation):
 * ask the user on each export, or take the location from the Revit model.
 */
namespace ExportUI.Base
{
    public static class UseRevitLocationFlags
    {
        public const int Ask = 0;
        public const int Revit = 1;
    }
}
