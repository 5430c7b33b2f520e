/*
 * Small text helpers.
 */
namespace ExportUI
{
    internal static class Util
    {
        /// <summary>
        /// Drops the separator left after the last item of a list built as "a, b, ".
        /// </summary>
        internal static string TrimEnd(string list)
        {
            return list.TrimEnd(' ', ',');
        }
    }
}
