/*
 * Writes a byte array as its decimal byte values, each followed by a space, for diagnostic output.
 */
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using log4net;

namespace Cloud.SalonFactory.Common.Util
{
    public static class StringUtil
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Byte配列を16進化して分析する際のメソッド
        /// </summary>
        /// <param name="arr">Byte配列</param>
        /// <returns>string型で返す</returns>
        public static string DumpByteArray(byte[] arr)
        {
            int pos = 0;
            int len = arr.Length;
            StringBuilder sb = new StringBuilder();
            // An empty array still runs the loop once, with rows at 0, and returns an empty
            // string. A null array throws on Length.
            do
            {
                int rows;
                // Bytes are taken in chunks of 16, and the last chunk holds the remainder; e.g. 20
                // bytes give a chunk of 16 and then one of 4. Chunks are joined only by the usual
                // trailing space.
                if (len <= pos + 16)
                {
                    rows = len - pos;
                }
                else
                {
                    rows = 16;
                }
                for (int i = 0; i <= rows - 1; i++)
                {
                    sb.Append(arr[pos + i].ToString() + " ");
                }
                pos += 16;
            } while (!(len <= pos));
            return sb.ToString();
        }
    }
}
