/*
 * A serializable response that carries a result code, a count, a maximum count and a string
 * payload between machines; Create turns received bytes back into an instance through the base
 * class.
 */
using System;
using log4net;

namespace Cloud.SalonFactory.Common.Net.Data
{
	/// <summary>
	/// マシン間でのデータのやり取りで使用する返却クラス
	/// </summary>
    [Serializable()]
    public sealed class BinaryResponse : AbstractBinaryBase, IResponse
    {
        /// <summary>
        /// Passes the bytes to the base _Create and casts the result with as, so both a null result
        /// and an object of another type come back as null.
        /// </summary>
        public static BinaryResponse Create(byte[] bytes)
        {
            object obj = _Create(bytes);
            if (obj == null)
                return null;

            return obj as BinaryResponse;
        }

        // 処理結果
        private int _return;
        // 件数（リストで返されるクラスで使用）
        private int count;
        // 最大件数 （リストで返されるクラスで使用）
        private int maxCount;
        // 処理データ
        private string data;

        /// <summary>
        /// Starts every number at 0 and Data at an empty string, so Data is not null until a caller
        /// sets it to null.
        /// </summary>
        public BinaryResponse()
        {
            _return = 0;
            count = 0;
            maxCount = 0;
            data = "";
        }

        public int Return
        {
            get { return _return; }
            set { _return = value; }
        }

        public int Count
        {
            get { return count; }
            set { this.count = value; }
        }

        public int MaxCount
        {
            get { return maxCount; }
            set { this.maxCount = value; }
        }

        public string Data
        {
            get { return data; }
            set { this.data = value; }
        }
    }
}
