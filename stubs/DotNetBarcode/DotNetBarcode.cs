// Stand-in for the DotNetBarcode library: only the QR code members QRCodeUtil calls; the encoding is done by QRCoder.
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using QRCoder;

/// <summary>
/// バーコード描画（QRコードのみ）
/// </summary>
public class DotNetBarcode
{
    /// <summary>バーコードの種類</summary>
    public enum Types
    {
        QRCode
    }

    /// <summary>保存ファイルの形式</summary>
    public enum SaveFileTypes
    {
        BMP
    }

    /// <summary>静寂領域（QRCoderが周囲に付ける4モジュール）</summary>
    private const int QUIET_ZONE = 4;

    private Types type;
    private SaveFileTypes saveFileType = SaveFileTypes.BMP;

    public DotNetBarcode(Types type)
    {
        this.type = type;
    }

    /// <summary>保存ファイルの形式</summary>
    public SaveFileTypes SaveFileType
    {
        get { return saveFileType; }
        set { saveFileType = value; }
    }

    /// <summary>
    /// QRコードのモジュール（静寂領域を除く）
    /// </summary>
    private static bool[,] GetModules(string code)
    {
        using (QRCodeGenerator generator = new QRCodeGenerator())
        using (QRCodeData data = generator.CreateQrCode(code, QRCodeGenerator.ECCLevel.M))
        {
            int size = data.ModuleMatrix.Count - QUIET_ZONE * 2;
            bool[,] modules = new bool[size, size];
            for (int y = 0; y < size; y++)
            {
                BitArray row = data.ModuleMatrix[y + QUIET_ZONE];
                for (int x = 0; x < size; x++)
                {
                    modules[x, y] = row[x + QUIET_ZONE];
                }
            }
            return modules;
        }
    }

    /// <summary>
    /// QRコードを描く（白地に黒、1モジュール size ピクセル、周りに静寂領域）
    /// </summary>
    public void QRWriteBar(string code, float x, float y, float size, Graphics g)
    {
        bool[,] modules = GetModules(code);
        int count = modules.GetLength(0);
        g.FillRectangle(Brushes.White, x, y, (count + QUIET_ZONE * 2) * size, (count + QUIET_ZONE * 2) * size);
        x += QUIET_ZONE * size;
        y += QUIET_ZONE * size;
        for (int my = 0; my < count; my++)
        {
            for (int mx = 0; mx < count; mx++)
            {
                if (modules[mx, my])
                {
                    g.FillRectangle(Brushes.Black, x + mx * size, y + my * size, size, size);
                }
            }
        }
    }

    /// <summary>
    /// QRコードを画像ファイルに保存する
    /// </summary>
    public void QRSave(string code, string fileName, float size)
    {
        int count = GetModules(code).GetLength(0);
        int pixels = (int)System.Math.Ceiling((count + QUIET_ZONE * 2) * size);
        using (Bitmap bitmap = new Bitmap(pixels, pixels, PixelFormat.Format24bppRgb))
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            QRWriteBar(code, 0, 0, size, g);
            bitmap.Save(fileName, ImageFormat.Bmp);
        }
    }
}
