/*
 * Turns a file name, an id and an extension into an image for display. A .pdf attachment already
 * present in the tempLekarOnline folder under the application base directory gets a fixed PDF
 * icon. Anything else is loaded as a bitmap from that local file path.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace LekarOnlineRest
{
    public class CestaKuPrilohe : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            #region priprava premnnych
            string fileName = values[0].ToString();
            string idAdd = values[1] as string;
            string ext = values[2] as string;
            // The local name is fileName, then the separator "_-_", then idAdd; for example, scan
            // and 7 give scan_-_7.
            string localPath = System.AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/" + fileName + "_-_" + idAdd;
            var uriSource = new System.Uri(localPath);
            #endregion

            try
            {
                if (ext.ToLower().Trim() == ".pdf" &&
                    File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "/tempLekarOnline/" + fileName + "_-_" + idAdd))
                    return new BitmapImage(new Uri("pack://application:,,,/LekarOnlineRest;component/Ico/pdf_40px.png"));
                else
                    return new BitmapImage(uriSource);
            }
            catch (Exception)
            {
                // Any failure while checking or loading, such as a null extension or a file that
                // is not a readable image, yields null.
                return null;
            }

        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
