using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Common.Util
{
    /// <summary>
    /// 電文の暗号化・復号とハッシュ値
    /// </summary>
    public static class CryptoUtil
    {
        /// <summary>ロガー</summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 暗号ブロックの長さ（先頭１バイトがブロック内のデータ長）
        /// </summary>
        private const int BLOCK_LENGTH = 64;

        /// <summary>
        /// 暗号ブロックに入るデータの長さ
        /// </summary>
        private const int BLOCK_DATA_LENGTH = BLOCK_LENGTH - 1;

        /// <summary>
        /// 乱数のキーを作る
        /// </summary>
        /// <param name="length">キーの長さ（byte）</param>
        public static byte[] CreateCryptoKey(int length)
        {
            byte[] key = new byte[length];
            // Fills the key with cryptographic random bytes. Encode and Decode need a non-empty
            // key.
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(key);
            }
            return key;
        }

        /// <summary>
        /// 暗号化する。データを63バイト毎に、長さ１バイトを前に付けた64バイトのブロックにし、キーで混ぜる。
        /// </summary>
        public static byte[] Encode(byte[] data, byte[] key)
        {
            // Rounds up. 100 bytes gives 2 blocks (128 bytes out), with length bytes 63 and 37.
            // Empty data gives an empty array.
            int blocks = (data.Length + BLOCK_DATA_LENGTH - 1) / BLOCK_DATA_LENGTH;
            byte[] encoded = new byte[blocks * BLOCK_LENGTH];
            for (int b = 0; b < blocks; b++)
            {
                int offset = b * BLOCK_DATA_LENGTH;
                int length = Math.Min(BLOCK_DATA_LENGTH, data.Length - offset);
                // The length fits one byte because it is at most 63. The unused tail of the last
                // block stays zero until Mix.
                encoded[b * BLOCK_LENGTH] = (byte)length;
                Array.Copy(data, offset, encoded, b * BLOCK_LENGTH + 1, length);
            }
            Mix(encoded, key);
            return encoded;
        }

        /// <summary>
        /// 復号する（Encodeの逆）
        /// </summary>
        public static byte[] Decode(byte[] data, byte[] key)
        {
            // Cloned so that Mix does not change the caller's array.
            byte[] plain = (byte[])data.Clone();
            Mix(plain, key);
            int blocks = plain.Length / BLOCK_LENGTH;
            byte[] work = new byte[blocks * BLOCK_DATA_LENGTH];
            int total = 0;
            for (int b = 0; b < blocks; b++)
            {
                // The clamp to 63 keeps a bad length byte inside its block. Trailing bytes beyond
                // a multiple of 64 are ignored.
                int length = Math.Min((int)plain[b * BLOCK_LENGTH], BLOCK_DATA_LENGTH);
                Array.Copy(plain, b * BLOCK_LENGTH + 1, work, total, length);
                total += length;
            }
            byte[] decoded = new byte[total];
            Array.Copy(work, decoded, total);
            return decoded;
        }

        /// <summary>
        /// キーとブロック番号で排他的論理和をとる（２回で元に戻る）
        /// </summary>
        private static void Mix(byte[] data, byte[] key)
        {
            for (int i = 0; i < data.Length; i++)
            {
                // Applying this XOR twice restores the data, so Decode reuses Mix. The block index
                // is cut to its low 8 bits. An empty key throws DivideByZeroException.
                data[i] ^= (byte)(key[i % key.Length] ^ (i / BLOCK_LENGTH));
            }
        }

        /// <summary>
        /// 文字列のMD5ハッシュ値（16進小文字）を取得する
        /// </summary>
        public static string GetMD5Hash(string value)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Uses the project's DefaultEncoding, so the hash matches only text encoded the
                // same way. A null value throws.
                byte[] hash = md5.ComputeHash(SalonFactoryCommon.DefaultEncoding.GetBytes(value));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    
        /// <summary>
        /// サーバが暗号化したファイル（先頭64バイトがキー、続きが Encode したデータ）を復号し、
        /// 拡張子（.enc）を除いた名前のファイルへ書き出す
        /// </summary>
        /// <param name="fileName">暗号化ファイル（例 exp_cst.csv.enc）</param>
        /// <param name="mode">書き出すファイルの開き方（Append なら後ろに足す）</param>
        /// <returns>成功したときtrue</returns>
        public static bool DecryptFile(string fileName, FileMode mode)
        {
            try
            {
                byte[] encoded = File.ReadAllBytes(fileName);
                byte[] key = new byte[BLOCK_LENGTH];
                // Files shorter than 64 bytes throw here, are logged, and return false.
                Array.Copy(encoded, key, BLOCK_LENGTH);
                byte[] data = new byte[encoded.Length - BLOCK_LENGTH];
                Array.Copy(encoded, BLOCK_LENGTH, data, 0, data.Length);
                byte[] plain = Decode(data, key);
                // Only the last extension is removed, so exp_cst.csv.enc becomes exp_cst.csv.
                string outFileName = fileName.Substring(0, fileName.Length - Path.GetExtension(fileName).Length);
                // With Append the plain bytes go after the existing content. Create replaces the
                // file.
                using (FileStream stream = new FileStream(outFileName, mode, FileAccess.Write))
                {
                    stream.Write(plain, 0, plain.Length);
                }
                return true;
            }
            catch (Exception ex)
            {
                logger.Error("DecryptFile", ex);
                return false;
            }
        }
    }
}
