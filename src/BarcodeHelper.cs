using System.Drawing;
using ZXing;
using ZXing.QrCode;

namespace DemoQrCode
{
    public class BarcodeHelper
    {
        /// <summary>
        /// A QR code of the text (UTF-8) as a Bitmap of the given size.
        /// </summary>
        public static Bitmap GenerateQrCode(string text, int width, int height)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            writer.Options = new QrCodeEncodingOptions
            {
                CharacterSet = "UTF-8",
                Width = width,
                Height = height,
                Margin = 1
            };
            // A copy, since Mono's PictureBox does not draw the writer's own bitmap.
            using (Bitmap code = writer.Write(text))
            {
                return new Bitmap(code);
            }
        }
    }
}
