/*
 * Renders a string as a QR code using DotNetBarcode, either by drawing it into a new 24-bit bitmap
 * or by saving it straight to a BMP file.
 */
namespace Cloud.SalonFactory.Common.Util {
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    public static class QRCodeUtil {

        public static Image GetQRCodeImage(string code, int pixelSize) {
            DotNetBarcode qr = new DotNetBarcode(DotNetBarcode.Types.QRCode);
            // The bitmap side is 37 times pixelSize, for example 148×148 pixels for pixelSize 4.
            Bitmap bitmap = new Bitmap(37 * pixelSize, 37 * pixelSize, PixelFormat.Format24bppRgb);
            Graphics myg = Graphics.FromImage(bitmap);

            // The code is drawn from the top-left corner, with pixelSize pixels per module.
            qr.QRWriteBar(code, 0, 0, pixelSize, myg);
            return bitmap;
        }

        public static void SaveQRCodeImage(string fileName, string code, int pixelSize) {
            DotNetBarcode qr = new DotNetBarcode(DotNetBarcode.Types.QRCode);
            qr.SaveFileType = DotNetBarcode.SaveFileTypes.BMP;
            qr.QRSave(code, fileName, pixelSize);
        }
    }
}
