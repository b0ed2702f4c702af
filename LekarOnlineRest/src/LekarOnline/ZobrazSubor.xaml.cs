/*
 * A WPF window whose button click finds the Image held by the ImageContainer block of
 * DocumentReader's document and points it at a local JPEG file, if one exists.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;



namespace LekarOnline
{
    /// <summary>
    /// Interaction logic for ZobrazSubor.xaml
    /// </summary>
    public partial class ZobrazSubor : Window
    {
        public ZobrazSubor()
        {
            // Builds the XAML tree, so DocumentReader and its named elements exist before any
            // click.
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            BlockUIContainer blockUIContainer = (BlockUIContainer)DocumentReader.Document.FindName("ImageContainer");
            Image image1 = (Image)blockUIContainer.Child;

            // If neither file exists, the image keeps whatever source it had before.
            if (File.Exists(@"c:/VFP9/tempLekarOnline/182_-_20201030_093730.jpg"))
                image1.Source = new BitmapImage(new Uri(@"c:/VFP9/tempLekarOnline/182_-_20201030_093730.jpg", UriKind.Absolute));

            // When present, this replaces the source set just above, so only this file ends up shown.
            if (File.Exists(@"c:/VFP9/tempLekarOnline/190_-_127243750_232117421630428_1785427732631617368_n.jpg"))
                image1.Source = new BitmapImage(new Uri(@"c:/VFP9/tempLekarOnline/190_-_127243750_232117421630428_1785427732631617368_n.jpg", UriKind.Absolute));



        }
    }
}
