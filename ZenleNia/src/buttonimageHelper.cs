/*
 * Adds ribbon push buttons that run a command class from the running assembly. Each button's large
 * icon is made by re-encoding a GDI+ bitmap as PNG and decoding it into a WPF BitmapImage.
 */
using System.Reflection;
using Autodesk.Revit.UI;

using System.Windows.Media;
using System.Windows.Media.Imaging;

using System.IO;
using System.Drawing.Imaging;
using System.Drawing;

namespace ZenleNia
{
    static class ButtonImageHelper
    {
        public static void CreatePushButton(RibbonPanel rbpanel, string name, string className, System.Drawing.Bitmap bitmap, int width, int height, string tooltip)
        {
            // The button loads its command from this same assembly, so className must name a
            // command type inside it.
            var ourAssemblyPath = Assembly.GetExecutingAssembly().Location;

            PushButtonData pbdata = new PushButtonData(name, name, ourAssemblyPath, className);

            // If AddItem does not return a PushButton, the cast gives null and no icon or tooltip
            // is set.
            var pb = rbpanel.AddItem(pbdata) as PushButton;
            if (pb != null)
            {
                pb.LargeImage = ToBitmapImage(bitmap, width, height);
                pb.ToolTip = tooltip;
                pb.ToolTip += "\n\nThis function may be disabled by Revit in certain views, please switch to another view and try again.";
            }
        }

        public static BitmapImage ToBitmapImage(System.Drawing.Bitmap source, int width, int height)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                // PNG is written to memory so that WPF can decode it. The position is reset to 0
                // because otherwise the decoder would read from the end of the stream.
                source.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                memory.Position = 0;
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                // With both sizes set, the image is scaled to exactly width by height, whatever
                // the source's aspect ratio.
                bitmapImage.DecodePixelWidth = width;
                bitmapImage.DecodePixelHeight = height;
                bitmapImage.StreamSource = memory;
                // OnLoad decodes everything at EndInit, so the image stays usable after the using
                // block disposes the stream.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();

                return bitmapImage;
            }
        }
    }
}
