/*
 * Converts GDI+ Bitmap and Icon objects into WPF ImageSource values for EnumItemTypeConverter.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SelroLor.Wpf.Fx.Enums {
    static class ImageSourceHelpers {

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        public static ImageSource CreateFromBitmap(Bitmap bmp) {
            // GetHbitmap creates a new GDI bitmap handle that the caller must free; the finally
            // block deletes it even if the conversion throws.
            IntPtr ptr = bmp.GetHbitmap();
            try {
                return Imaging.CreateBitmapSourceFromHBitmap(ptr, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally {
                DeleteObject(ptr);
            }
        }

        internal static ImageSource CreateFromIcon(Icon icon) {
            // Uses the handle that the Icon itself owns, so nothing is deleted here.
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

    }
}
