/*
 * Gives each saved picture a fresh file name and writes bitmaps as JPEGs. CLHtmlFragment calls
 * GetTempJpegPath first and then saveBitmapAsJpeg with that path.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace ClipboardLivePlugin
{
    public class ImageClass
    {
        /// <summary>
        /// Full path of a new .jpg file in the plugin's own temporary folder.
        /// </summary>
        public string GetTempJpegPath()
        {
            string sDirectory = Path.Combine(Path.GetTempPath(), "ClipboardLivePlugin");
            // CreateDirectory does nothing when the folder already exists, so it is safe to run on
            // every call.
            Directory.CreateDirectory(sDirectory);
            // A hyphenless GUID makes each call's file name distinct, so earlier files are not
            // overwritten.
            return Path.Combine(sDirectory, Guid.NewGuid().ToString("N") + ".jpg");
        }

        public void saveBitmapAsJpeg(string sPath, Bitmap img, long quality)
        {
            // First throws if no installed encoder handles JPEG.
            ImageCodecInfo jpegCodec = ImageCodecInfo.GetImageEncoders().First(codec => codec.FormatID == ImageFormat.Jpeg.Guid);
            using (EncoderParameters encoderParameters = new EncoderParameters(1))
            {
                // quality uses the 0 to 100 scale of the JPEG encoder's Quality parameter.
                encoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                img.Save(sPath, jpegCodec, encoderParameters);
            }
        }
    }
}
