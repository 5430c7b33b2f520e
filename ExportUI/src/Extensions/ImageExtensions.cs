/*
 * Converts GDI+ icons, images and bitmaps into WPF image sources. The ToBitmapSource and
 * ToImageSource path goes through a GDI HBITMAP handle that is freed by hand after WPF copies its
 * pixels. The ToBitmapImage path encodes to PNG in memory and decodes that stream into a
 * BitmapImage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ExportUI.Extensions
{
    public static class ImageExtensions
    {
        [DllImport("gdi32.dll", SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject);

        public static ImageSource ToImageSource(this Icon icon)
        {
            IntPtr hImage;
            using (Bitmap bitmap = icon.ToBitmap()) hImage = bitmap.GetHbitmap();

            ImageSource wpfBitmap = Imaging.CreateBitmapSourceFromHBitmap(hImage, IntPtr.Zero, Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

            // GetHbitmap creates a new GDI object owned by the caller, so it is deleted once
            // CreateBitmapSourceFromHBitmap has copied it; a failed delete throws a Win32Exception
            // carrying the last Win32 error.
            if (!DeleteObject(hImage)) throw new Win32Exception();

            return wpfBitmap;
        }

        public static BitmapSource ToBitmapSource(this Bitmap source)
        {
            BitmapSource bitSrc;

            var hBitmap = source.GetHbitmap();
            bitSrc = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

            if (!DeleteObject(hBitmap)) throw new Win32Exception();

            return bitSrc;
        }

        public static BitmapSource ToBitmapSource(this Image source)
        {
            // Copies any Image into a Bitmap so the handle-based conversion can run, then disposes
            // that copy; the returned BitmapSource does not depend on it.
            Bitmap bitmap = new Bitmap(source);
            BitmapSource bitmapSource = bitmap.ToBitmapSource();
            bitmap.Dispose();
            return bitmapSource;
        }

        // <summary>
        // Convert System.Drawing.Bitmap into a WPF BitmapImage.
        // </summary>
        public static BitmapImage ToBitmapImage(this Bitmap source)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                source.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                // Rewinds after Save, since the decoder reads from the stream's current position.
                memory.Position = 0;
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = memory;
                // OnLoad makes EndInit read the whole stream at once, so the image still works
                // after the using block disposes the stream.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();

                return bitmapImage;
            }
        }

        public static BitmapImage ToBitmapImage(this Bitmap source, int width, int height)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                source.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                memory.Position = 0;
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                // The decoder scales the image to these pixel dimensions while reading, instead of
                // keeping the source size.
                bitmapImage.DecodePixelWidth = width;
                bitmapImage.DecodePixelHeight = height;
                bitmapImage.StreamSource = memory;
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();

                return bitmapImage;
            }
        }
    }
}
