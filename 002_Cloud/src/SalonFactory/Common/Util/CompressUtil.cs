using System.IO;
using System.IO.Compression;

namespace Cloud.SalonFactory.Common.Util
{
    /// <summary>
    /// 圧縮電文のデータ部の圧縮・伸張（gzip）
    /// </summary>
    public static class CompressUtil
    {
        /// <summary>
        /// 圧縮する
        /// </summary>
        public static byte[] Compress(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // leaveOpen is true so ms survives the disposal of gz. gz must be disposed before
                // ToArray so the gzip trailer reaches ms.
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    // Null data throws here, while Decompress maps null to an empty array.
                    gz.Write(data, 0, data.Length);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 伸張する。空のデータは空のまま返す。
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return new byte[0];
            }
            using (GZipStream gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (MemoryStream ms = new MemoryStream())
            {
                gz.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
