// Stand-in for the MessagingToolkit.QRCode library, which no registry here serves. It holds only
// the members that src/Form1.cs calls and hands the QR work to ZXing.Net.
using System.Drawing;
using MessagingToolkit.QRCode.Codec.Data;
using ZXing;

namespace MessagingToolkit.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public Bitmap Encode(string content)
        {
            BarcodeWriter writer = new BarcodeWriter { Format = BarcodeFormat.QR_CODE };
            // ZXing's default character set would lose letters such as ş, ğ and ı.
            writer.Options.Hints[EncodeHintType.CHARACTER_SET] = "UTF-8";
            return writer.Write(content);
        }
    }

    public class QRCodeDecoder
    {
        // A null picture ends in ArgumentNullException; a picture with no code in
        // NullReferenceException.
        public string Decode(QRCodeBitmapImage image)
        {
            return new BarcodeReader().Decode(image.Bitmap).Text;
        }
    }
}

namespace MessagingToolkit.QRCode.Codec.Data
{
    public class QRCodeBitmapImage
    {
        internal readonly Bitmap Bitmap;

        public QRCodeBitmapImage(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }
    }
}
