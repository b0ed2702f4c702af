// A stand-in for BarcodeLib's Barcode class, written for this project: only the members the lab
// request module calls (CODE128 with a label under the bars, saved as an image file). The bars
// are drawn by ZXing.Net.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    public enum TYPE
    {
        CODE128
    }

    public enum SaveTypes
    {
        JPG
    }

    public enum LabelPositions
    {
        BOTTOMCENTER
    }

    public class Barcode
    {
        private Image encodedImage;

        public bool IncludeLabel { get; set; }
        public LabelPositions LabelPosition { get; set; } = LabelPositions.BOTTOMCENTER;
        public Font LabelFont { get; set; } = new Font("Arial", 8);
        public Color BackColor { get; set; } = Color.White;
        public TYPE EncodedType { get; set; } = TYPE.CODE128;
        public int Height { get; set; } = 150;
        public int Width { get; set; } = 300;

        /// <summary>
        /// Encodes pdata as a CODE128 symbol of Width x Height pixels, with the text under the
        /// bars when IncludeLabel is set; the image is kept for SaveImage and returned.
        /// </summary>
        public Image Encode(TYPE ptype, string pdata)
        {
            if (string.IsNullOrEmpty(pdata))
            {
                throw new Exception("EENCODE-1: Input data not allowed to be blank.");
            }
            EncodedType = ptype;
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = Width, Height = Height, PureBarcode = !IncludeLabel, Margin = 2 },
                Renderer = new BitmapRenderer { Background = BackColor, Foreground = Color.Black, TextFont = LabelFont }
            };
            encodedImage = writer.Write(pdata);
            return encodedImage;
        }

        /// <summary>
        /// Writes the last encoded image to pfilename as JPEG, the one format the module asks for.
        /// </summary>
        public void SaveImage(string pfilename, SaveTypes pformat)
        {
            if (encodedImage == null)
            {
                throw new Exception("ESAVEIMAGE-1: Image not encoded yet.");
            }
            // Through a managed stream, so the path goes through the runtime's file API.
            using (FileStream fs = File.Create(pfilename))
            {
                encodedImage.Save(fs, ImageFormat.Jpeg);
            }
        }
    }
}
