/*
 * The saved choice of what to export (Settings.VisibilityOption): the visible elements, all of
 * them, or ask, which starts with the selection.
 */
namespace ExportUI.Base
{
    public enum ExportSelectOption
    {
        Visible = 0,
        All = 1,
        AskMe = 2
    }
}
