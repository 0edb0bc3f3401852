// Stand-in for MessagingToolkit.Barcode and MessagingToolkit.QRCode.Codec (a QR image library that no
// registry serves): only the members printer_rest calls, handing the QR work on to QRCoder.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QRCoder;

namespace MessagingToolkit.Barcode
{
    public enum BarcodeFormat { QRCode }

    public enum SaveOptions { Default }

    public class BarcodeEncoder
    {
        private Bitmap image;

        public Bitmap Encode(BarcodeFormat format, string content)
        {
            image = MessagingToolkit.QRCode.Codec.QRCodeEncoder.Render(content, 8);
            return image;
        }

        // Written through a FileStream so that a backslash path works under MONO_IOMAP.
        public void SaveImage(string path, SaveOptions options)
        {
            using (var stream = new FileStream(path, FileMode.Create))
            {
                image.Save(stream, ImageFormat.Jpeg);
            }
        }
    }
}

namespace MessagingToolkit.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public int QRCodeScale { get; set; } = 4;

        public Bitmap Encode(string content)
        {
            return Render(content, QRCodeScale);
        }

        internal static Bitmap Render(string content, int scale)
        {
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M))
            {
                byte[] png = new PngByteQRCode(data).GetGraphic(scale);
                using (var stream = new MemoryStream(png))
                {
                    return new Bitmap(stream);
                }
            }
        }
    }
}
