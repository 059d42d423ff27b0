/*
 * Builds and parses a framed message made of a 63-byte plain header and a byte payload. Header
 * byte offsets: total length 0–3, version 4, id 5–9, sequence 10–13, kind 14, response 15, shop
 * code 16–25, password 26–35, session id 36–54, date-time 55–61. On send, GetSendData draws a
 * fresh 64-byte key, encrypts payload and header with it, and emits the first 64 bytes of the
 * encrypted header, then the key, then the encrypted payload. On receive, Add is fed chunks until
 * it has decoded the header and reached the total length that header announces, and Clear resets
 * the object for the next message. Kind must be set before the payload, because the payload
 * accessors compress only for kind 'C'.
 */
using System;
using System.Text;
using System.IO;
using log4net;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Common.Net.Protocol {

	/// <summary>通信テレグラム</summary>
	public sealed class Telegram : AbstractProtocolBase {

		/// <summary>通信テレグラムバージョン</summary>
		public const byte TELEGRAM_VERSION = 0x01;

		/// <summary>ヘッダ領域( + テレグラム識別子 )</summary>
		private const int HEADER_LENGTH = 128;

		/// <summary>ヘッダ復号後の長さ</summary>
		private const int HEADER_DECODE_LENGTH = 63;

		/// <summary>ヘッダ暗号化後の長さ</summary>
		private const int HEADER_ENCODE_LENGTH = 64;

		/// <summary>テレグラム識別文字列</summary>
		public const string TELEGRAM_ID = "CLOUD";

		/// <summary>データ長( byte )</summary>
		private const int HEADERLENGTH_LENGTH = 4;

		/// <summary>テレグラムバージョン</summary>
		private const int HEADERLENGTH_VERSION = 1;

		/// <summary>テレグラム識別文字列</summary>
		private const int HEADERLENGTH_ID = 5;

		/// <summary>電文シーケンス</summary>
		private const int HEADERLENGTH_SEQUENSE = 4;

		/// <summary>電文種別</summary>
		private const int HEADERLENGTH_KIND = 1;

		/// <summary>返信種別</summary>
		private const int HEADERLENGTH_RESPONSE = 1;

		/// <summary>店コード</summary>
		private const int HEADERLENGTH_SHOPCODE = 10;

		/// <summary>パスワード</summary>
		private const int HEADERLENGTH_PASSWORD = 10;

		/// <summary>セッションＩＤ</summary>
		private const int HEADERLENGTH_SESSIONID = 19;

		/// <summary>サーバ日付時刻</summary>
		private const int HEADERLENGTH_DATETIME = 7;

		/// <summary>ダミー</summary>
		private const int HEADERLENGTH_DUMMY = 2;

		/// <summary>キー</summary>
		private const int HEADERLENGTH_KEY = HEADER_ENCODE_LENGTH;

		/// <summary>データ長( byte )</summary>
		private const int HEADERPOINT_LENGTH = 0;

		/// <summary>テレグラムバージョン</summary>
		private const int HEADERPOINT_VERSION = HEADERPOINT_LENGTH + HEADERLENGTH_LENGTH;

		/// <summary>テレグラム識別文字列</summary>
		private const int HEADERPOINT_ID = HEADERPOINT_VERSION + HEADERLENGTH_VERSION;

		/// <summary>電文シーケンス</summary>
		private const int HEADERPOINT_SEQUENCE = HEADERPOINT_ID + HEADERLENGTH_ID;

		/// <summary>電文種別</summary>
		private const int HEADERPOINT_KIND = HEADERPOINT_SEQUENCE + HEADERLENGTH_SEQUENSE;

		/// <summary>返信種別</summary>
		private const int HEADERPOINT_RESPONSE = HEADERPOINT_KIND + HEADERLENGTH_KIND;

		/// <summary>店コード</summary>
		private const int HEADERPOINT_SHOPCODE = HEADERPOINT_RESPONSE + HEADERLENGTH_RESPONSE;

		/// <summary>パスワード</summary>
		private const int HEADERPOINT_PASSWORD = HEADERPOINT_SHOPCODE + HEADERLENGTH_SHOPCODE;

		/// <summary>セッションＩＤ</summary>
		private const int HEADERPOINT_SESSIONID = HEADERPOINT_PASSWORD + HEADERLENGTH_PASSWORD;

		/// <summary>サーバ日付時刻</summary>
		private const int HEADERPOINT_DATETIME = HEADERPOINT_SESSIONID + HEADERLENGTH_SESSIONID;

		/// <summary>ダミー領域</summary>
		private const int HEADERPOINT_DUMMY = HEADERPOINT_DATETIME + HEADERLENGTH_DATETIME;

		/// <summary>キー</summary>
		private const int HEADERPOINT_KEY = HEADERPOINT_DUMMY + HEADERLENGTH_DUMMY;

		/// <summary>クエリー</summary>
		public const char KIND_QUERY = 'Q';

		/// <summary>認証</summary>
		public const char KIND_AUTHENTICATION = 'A';

		/// <summary>強制認証</summary>
		public const char KIND_FORCED_AUTHENTICATION = 'F';

		/// <summary>圧縮</summary>
		public const char KIND_COMPRESS = 'C';

		/// <summary>サーバ終了</summary>
		public const char KIND_EXIT = 'E';

		/// <summary>V3③→④変換</summary>
		public const char KIND_V2_CONVERT = 'V';

		/// <summary>トライアル変換</summary>
		public const char KIND_TRIAL_CONVERT = 'T';

		/// <summary>ツール認証 いまのところトライアルV2変換で使用するので、上位の通信で利用は禁止。</summary>
		public const char KIND_TOOL_AUTHENTICATION = 'B';

		/// <summary>初期値</summary>
		public const byte RESPONSE_INIT = 0;

		/// <summary>正</summary>
		public const byte RESPONSE_OK = 1;

		/// <summary>テレグラムエラー</summary>
		public const byte RESPONSE_TELEGRAM_ERROR = 2;

		/// <summary>認証エラー</summary>
		public const byte RESPONSE_AUTHENTICATION_ERROR = 3;

		/// <summary>ライセンスエラー</summary>
		public const byte RESPONSE_LICENSE_ERROR = 4;

		/// <summary>セッションエラー</summary>
		public const byte RESPONSE_SESSION_ERROR = 5;

		/// <summary>トライアル変換対象</summary>
		public const byte RESPONSE_CONVERT_TARGET = 10;

		/// <summary>トライアル変換エラー</summary>
		public const byte RESPONSE_TRIALCONVERT_ERROR = 12;

		/// <summary>変換完了</summary>
		public const byte RESPONSE_TRIALCONVERT_END = 19;

		/// <summary>V2変換対象</summary>
		public const byte RESPONSE_V2CONVERT_TARGET = 20;

		/// <summary>V2セッションエラー</summary>
		public const byte RESPONSE_V2SESSION_ERROR = 21;

		/// <summary>V2変換中エラー</summary>
		public const byte RESPONSE_V2CONVERTING_ERROR = 22;

		/// <summary>V2変換エラー</summary>
		public const byte RESPONSE_V2CONVERT_ERROR = 23;

		/// <summary>変換完了</summary>
		public const byte RESPONSE_V2CONVERT_END = 29;

		/// <summary>エラー</summary>
		public const byte RESPONSE_ERROR = 98;

		/// <summary>例外エラー</summary>
		public const byte RESPONSE_EXCEPTION = 99;

		/// <summary>ロガー</summary>
		private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>ヘッダ部</summary>
		private byte[] headerBuffer;

		/// <summary>データ部</summary>
		private byte[] dataBuffer;

		/// <summary>キー</summary>
		private byte[] decodeKey;

		/// <summary>コンストラクタ</summary>
		public Telegram() {
			// The header buffer must exist before any property is touched, since every header
			// property reads or writes it directly.
			InitializeTelegram();
		}

		/// <summary>データ長( byte )</summary>
		public int Length {
			// Writes the four bytes of the int at offset 0 in the machine's byte order.
			// GetSendData sets it to the full wire size, e.g. 128 + 200 = 328 for a 200-byte
			// encrypted payload, and Add compares the received byte count against it.
			set	{ BitConverter.GetBytes(value).CopyTo(this.headerBuffer, HEADERPOINT_LENGTH); }
			get	{ return BitConverter.ToInt32(headerBuffer, HEADERPOINT_LENGTH); }
		}

		/// <summary>テレグラムバージョン</summary>
		public byte Version {
			set	{ this.headerBuffer[HEADERPOINT_VERSION] = value; }
			get	{ return this.headerBuffer[HEADERPOINT_VERSION]; }
		}

		/// <summary>テレグラム識別文字列</summary>
		public String Id {
			// Encodes exactly five characters into offset 5, so the value must have at least five
			// characters or the call throws, and longer values keep only their first five.
			set	{ SalonFactoryCommon.DefaultEncoding.GetBytes(value, 0, HEADERLENGTH_ID, this.headerBuffer, HEADERPOINT_ID); }
			// Decodes all five bytes without stopping at a zero byte, unlike GetString.
			get	{ return SalonFactoryCommon.DefaultEncoding.GetString(this.headerBuffer, HEADERPOINT_ID, HEADERLENGTH_ID); }
		}

		/// <summary>電文シーケンス</summary>
		public int Sequence {
			// Copies the four bytes of the int into offsets 10–13; InitializeTelegram seeds it
			// with 1024.
			set	{ Array.Copy(BitConverter.GetBytes(value), 0, this.headerBuffer, HEADERPOINT_SEQUENCE, HEADERLENGTH_SEQUENSE); }
			get	{ return BitConverter.ToInt32(this.headerBuffer, HEADERPOINT_SEQUENCE); }
		}

		/// <summary>電文種別</summary>
		public char Kind {
			// Convert.ToByte throws OverflowException for characters above U+00FF, so only
			// single-byte characters such as the KIND_ constants fit into offset 14.
			set	{ this.headerBuffer[HEADERPOINT_KIND] = Convert.ToByte(value); }
			// A fresh header holds 0 here, which reads back as '\0' and matches none of the KIND_
			// constants.
			get	{ return Convert.ToChar(this.headerBuffer[HEADERPOINT_KIND]); }
		}

		/// <summary>返信種別</summary>
		public byte Response {
			set	{ this.headerBuffer[HEADERPOINT_RESPONSE] = value; }
			get	{ return this.headerBuffer[HEADERPOINT_RESPONSE]; }
		}

		/// <summary>店コード</summary>
		public String ShopCode {
			set	{ SetString(value, HEADERPOINT_SHOPCODE, HEADERLENGTH_SHOPCODE); }
			get	{ return GetString(HEADERPOINT_SHOPCODE, HEADERLENGTH_SHOPCODE); }
		}

		/// <summary>パスワード</summary>
		public String Password {
			set	{ SetString(value, HEADERPOINT_PASSWORD, HEADERLENGTH_PASSWORD); }
			get	{ return GetString(HEADERPOINT_PASSWORD, HEADERLENGTH_PASSWORD); }
		}

		/// <summary>セッションＩＤ</summary>
		public String SessionId {
			// The session id field is 19 bytes wide, starting at offset 36.
			set	{ SetString(value, HEADERPOINT_SESSIONID, HEADERLENGTH_SESSIONID); }
			get	{ return GetString(HEADERPOINT_SESSIONID, HEADERLENGTH_SESSIONID); }
		}

		/// <summary>サーバ日付時刻</summary>
		public DateTime ServerDateTime {
			// Packs the value into seven bytes at offset 55: the low two bytes of the year in
			// machine order, then month, day, hour, minute and second, one byte each. Sub-second
			// parts and DateTimeKind are not kept.
			set	{ 
				Array.Copy(BitConverter.GetBytes(value.Year), 0, this.headerBuffer, HEADERPOINT_DATETIME, 2);
				this.headerBuffer[HEADERPOINT_DATETIME + 2]	= Convert.ToByte(value.Month);
				this.headerBuffer[HEADERPOINT_DATETIME + 3]	= Convert.ToByte(value.Day);
				this.headerBuffer[HEADERPOINT_DATETIME + 4]	= Convert.ToByte(value.Hour);
				this.headerBuffer[HEADERPOINT_DATETIME + 5]	= Convert.ToByte(value.Minute);
				this.headerBuffer[HEADERPOINT_DATETIME + 6]	= Convert.ToByte(value.Second);
			}
			// Rebuilds the value from the same seven bytes. Until a value has been set these bytes
			// are zero, and the DateTime constructor throws ArgumentOutOfRangeException for year 0
			// and month 0.
			get {
				return new DateTime(
					(int)BitConverter.ToUInt16(this.headerBuffer, HEADERPOINT_DATETIME),
					(int)this.headerBuffer[HEADERPOINT_DATETIME + 2],
					(int)this.headerBuffer[HEADERPOINT_DATETIME + 3],
					(int)this.headerBuffer[HEADERPOINT_DATETIME + 4],
					(int)this.headerBuffer[HEADERPOINT_DATETIME + 5],
					(int)this.headerBuffer[HEADERPOINT_DATETIME + 6]);
			}
		}

		/// <summary>文字列設定</summary>
		private void SetString(String value, int point, int maxLength) {
			// Zero-fills the whole field first, so a shorter value leaves no bytes of an earlier,
			// longer one behind; GetString relies on the first zero byte as the end marker.
			for (int i = 0; i < maxLength; i++) {
				this.headerBuffer[point + i] = 0;
			}
			// Truncates by character count: for the shop code, 'ABC' is written at the field start
			// with the rest left zero, and a 12-character value keeps its first 10 characters. A
			// null value throws at value.Length.
			int length = value.Length;
			if (length > maxLength) {
				length = maxLength;
			}
			SalonFactoryCommon.DefaultEncoding.GetBytes(value, 0, length, headerBuffer, point);
		}

		/// <summary>文字列取得</summary>
		private String GetString(int point, int length) {
			// Scans for the first zero byte and decodes only up to it. A field filled to its full
			// width has no zero, so cutPoint stays at length; shop code bytes for 'ABC' followed
			// by zeros give cutPoint 3.
			int cutPoint = length;
			for (int i = 0; i < length; i++) {
				if (this.headerBuffer[point + i] == 0) {
					cutPoint = i;
					break;
				}
			}
			return SalonFactoryCommon.DefaultEncoding.GetString(this.headerBuffer, point, cutPoint);
		}

		/// <summary>データ部</summary>
		public String Data	{
			// Goes through DataBuffer, so the text is compressed when Kind is 'C'.
			set { this.DataBuffer = SalonFactoryCommon.DefaultEncoding.GetBytes(value); }
			get { return SalonFactoryCommon.DefaultEncoding.GetString(this.DataBuffer); }
		}

		/// <summary>データ部</summary>
		public byte[] DataBuffer {
 			// Compression depends on Kind at the moment of the call. Set Kind first and leave it
 			// unchanged afterwards, or the getter will decompress bytes that were never
 			// compressed, or return compressed bytes as they are.
 			set {
				if (this.Kind == KIND_COMPRESS) {
					this.dataBuffer = CompressUtil.Compress(value);
				} else {
					this.dataBuffer = value;
				}
			}
			get {
				// The stored buffer stays in its wire form, compressed for kind 'C', and each read
				// decompresses it anew.
				if (this.Kind == KIND_COMPRESS) {
					return CompressUtil.Decompress(this.dataBuffer);
				} else {
					return dataBuffer;
				}
			}
		}

		/// <summary>テレグラム初期化</summary>
		public void InitializeTelegram() {
			// A new all-zero header means Length, Kind, shop code, password, session id and
			// date-time all start as zero or empty; only version, id, response and sequence get
			// values.
			this.headerBuffer = new byte [HEADER_DECODE_LENGTH];
			this.Version = TELEGRAM_VERSION;
			this.Id = TELEGRAM_ID;
			this.Response = RESPONSE_INIT;
			this.Sequence = 1024;
			// Empty rather than null, so the payload accessors return a zero-length buffer for a
			// telegram without data.
			this.dataBuffer = new byte [0];
		}

		/// <summary>送信電文を取得する</summary>
		/// <remarks>ヘッダ部データの暗号化は64バイト毎に行う</remarks>
		public byte[] GetSendData() {
			try {
				// A new key is made per call. The same key encrypts payload and header, and it is
				// written in plain form right after the encrypted header, where Add reads it back.
				byte[] key = CryptoUtil.CreateCryptoKey(HEADER_ENCODE_LENGTH);
				byte[] encodeBuffer = CryptoUtil.Encode(this.dataBuffer, key);
				// Length must be written before the header is encrypted below, so the total size
				// travels inside the encrypted header.
				this.Length = HEADER_LENGTH + encodeBuffer.Length;
				using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
					// Only the first 64 bytes of the encrypted header are written, which together
					// with the 64-byte key makes the fixed 128-byte prefix that Add expects.
					ms.Write(CryptoUtil.Encode(this.headerBuffer, key), 0, HEADER_ENCODE_LENGTH);
					ms.Write(key, 0, HEADER_ENCODE_LENGTH);
					ms.Write(encodeBuffer, 0, encodeBuffer.Length);
					return ms.ToArray();
				}
			} catch (Exception ex) {
				// Any failure is logged and reported as null, so callers must check for null
				// before sending.
				logger.Error("GetSendData", ex);
				return null;
			}
		}

		/// <summary>テレグラムの初期化</summary>
		public override void Clear() {
			// Resets the base state, rebuilds the header and forgets the decode key, so the next
			// Add treats incoming bytes as a new header.
			base.Clear();
			InitializeTelegram();
			this.decodeKey = null;
		}

		/// <summary>データ格納</summary>
		/// <returns>データが揃ったときにtrueを返す</returns>
		public override bool Add(byte[] buffer, int length) {
			// Appends the chunk through the base class. currentLength is the total byte count
			// returned by base._Add, and it is checked below against the 128-byte prefix and the
			// decoded Length.
			int currentLength = base._Add(buffer, length);
			logger.Debug("Add(" + currentLength + "/" + length + ")");
			// Nothing can be decoded until both the 64-byte encrypted header and the 64-byte key
			// have arrived.
			if (currentLength < HEADER_LENGTH) {
				return false;
			} else if (this.decodeKey == null) {
				this.decodeKey = new byte[HEADERLENGTH_KEY];
				Array.Copy(base.Buffer, HEADER_ENCODE_LENGTH, this.decodeKey, 0, HEADER_ENCODE_LENGTH);
				byte[] encodeBuffer = new byte[HEADER_ENCODE_LENGTH];
				Array.Copy(base.Buffer, 0, encodeBuffer, 0, HEADER_ENCODE_LENGTH);
				this.headerBuffer = CryptoUtil.Decode(encodeBuffer, this.decodeKey);
			}
			// Length comes from the decoded header. With Length 328, a total of 300 bytes returns
			// false and waits; at 328 bytes, payload bytes 128–327 are decrypted with the received
			// key.
			if (currentLength >= this.Length) {
				int dataLength = currentLength - HEADER_LENGTH;
				byte[] encodeBuffer = new byte[dataLength];
				Array.Copy(base.Buffer, HEADER_LENGTH, encodeBuffer, 0, dataLength);
				// The payload is stored in its received form, so for kind 'C' it is decompressed
				// only when DataBuffer or Data is read.
				this.dataBuffer = CryptoUtil.Decode(encodeBuffer, this.decodeKey);
				return true;
			} else {
				return false;
			}
		}
	}
}
