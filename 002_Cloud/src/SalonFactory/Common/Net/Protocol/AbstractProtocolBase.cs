using System;

namespace Cloud.SalonFactory.Common.Net.Protocol {
	/// <summary>
	/// 受信データを溜めるプロトコルの基底クラス
	/// </summary>
	public abstract class AbstractProtocolBase : IProtocol {
		/// <summary>受信バッファ</summary>
		private byte[] buffer = new byte[0];
		/// <summary>受信済みの長さ</summary>
		private int length = 0;

		/// <summary>
		/// 受信バッファ（受信済みの長さより長いことがある）
		/// </summary>
		public byte[] Buffer {
			get { return buffer; }
		}

		/// <summary>
		/// 受信バッファを空にする
		/// </summary>
		public virtual void Clear() {
			buffer = new byte[0];
			length = 0;
		}

		/// <summary>
		/// データを格納する
		/// </summary>
		/// <returns>データが揃ったときにtrueを返す</returns>
		public abstract bool Add(byte[] buffer, int length);

		/// <summary>
		/// 受信バッファの後ろにデータを加える
		/// </summary>
		/// <returns>受信済みの長さ</returns>
		protected int _Add(byte[] buffer, int length) {
			if (this.length + length > this.buffer.Length) {
				// The buffer grows to at least double its size, so many small adds stay cheap. For
				// a 10-byte buffer holding 8 bytes, adding 5 gives max(13, 20) = 20.
				byte[] temp = new byte[Math.Max(this.length + length, this.buffer.Length * 2)];
				Array.Copy(this.buffer, temp, this.length);
				this.buffer = temp;
			}
			// Only the first length bytes of the argument are taken. A length beyond that array
			// throws.
			Array.Copy(buffer, 0, this.buffer, this.length, length);
			this.length += length;
			return this.length;
		}

		/// <summary>
		/// 受信バッファを解放する
		/// </summary>
		public virtual void Dispose() {
			Clear();
		}
	}
}
