/*
 * Wraps the status code of a customer import run and turns it into a display name. Codes 01 to 03
 * mark the end of the upload, temporary registration and customer registration stages. Codes 21 to
 * 23 mark an error in the same three stages. Code 00 is normal completion and 11 is an abort. Each
 * static property and the ImportStatusKinds list hand out new instances.
 */
using System;
using System.Collections.Generic;

using log4net;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 顧客インポート処理状況区分を表す列挙可能な型安全な列挙型クラス
	/// 不変オブジェクト
	/// </summary>
	public sealed class ImportStatusKind : AbstractKindBase {

		// 処理開始
		public const string START = "";
		// 中止
		public const string ABORT = "11";
		// 正常終了
		public const string COMPLETE = "00";
		// アップロード処理終了
		public const string FINISH_UPLOAD = "01";
		// 一時顧客登録終了
		public const string FINISH_TEMP_REG = "02";
		// 顧客登録終了
		public const string FINISH_CUSTOMER_REG = "03";
		// 異常発生（アップロード）
		public const string ERROR_UPLOAD = "21";
		// 異常発生（一時顧客登録）
		public const string ERROR_TEMP_REG = "22";
		// 異常発生（顧客登録）
		public const string ERROR_CUSTOMER_REG = "23";

		public static ImportStatusKind Start {
            get { return new ImportStatusKind(ImportStatusKind.START); }
		}
		public static ImportStatusKind Abort {
            get { return new ImportStatusKind(ImportStatusKind.ABORT); }
		}
		public static ImportStatusKind Complete {
            get { return new ImportStatusKind(ImportStatusKind.COMPLETE); }
		}
		public static ImportStatusKind FinishUpload {
            get { return new ImportStatusKind(ImportStatusKind.FINISH_UPLOAD); }
		}
		public static ImportStatusKind FinishTempReg {
            get { return new ImportStatusKind(ImportStatusKind.FINISH_TEMP_REG); }
		}
		public static ImportStatusKind FinishCustomerReg {
            get { return new ImportStatusKind(ImportStatusKind.FINISH_CUSTOMER_REG); }
		}
		public static ImportStatusKind ErrorUpload {
            get { return new ImportStatusKind(ImportStatusKind.ERROR_UPLOAD); }
		}
		public static ImportStatusKind ErrorTempReg {
            get { return new ImportStatusKind(ImportStatusKind.ERROR_TEMP_REG); }
		}
		public static ImportStatusKind ErrorCustomerReg {
            get { return new ImportStatusKind(ImportStatusKind.ERROR_CUSTOMER_REG); }
		}
		private ImportStatusKind(string kind) : base(kind) { }
		private ImportStatusKind() { }

	    /// <summary>
	    /// Builds a fresh list on every access, holding all nine states in declaration order, so a
	    /// caller can change it without affecting other callers.
	    /// </summary>
	    public static IList<ImportStatusKind> ImportStatusKinds {
	        get {
	            IList<ImportStatusKind> result = new List<ImportStatusKind>();
	            result.Add(ImportStatusKind.Start);
	            result.Add(ImportStatusKind.Abort);
	            result.Add(ImportStatusKind.Complete);
	            result.Add(ImportStatusKind.FinishUpload);
	            result.Add(ImportStatusKind.FinishTempReg);
	            result.Add(ImportStatusKind.FinishCustomerReg);
	            result.Add(ImportStatusKind.ErrorUpload);
	            result.Add(ImportStatusKind.ErrorTempReg);
	            result.Add(ImportStatusKind.ErrorCustomerReg);
	            return result;
	        }
	    }

	    /// <summary>
	    /// A code outside the nine constants logs a warning and shows ？ instead of throwing.
	    /// </summary>
	    public string Name {
			get {
				switch (kind) {
				case ImportStatusKind.START:
					return "開始";
				case ImportStatusKind.ABORT:
					return "中止";
				case ImportStatusKind.COMPLETE:
					return "正常終了";
				case ImportStatusKind.FINISH_UPLOAD:
					return "アップロード終了";
				case ImportStatusKind.FINISH_TEMP_REG:
					return "一時顧客登録終了";
				case ImportStatusKind.FINISH_CUSTOMER_REG:
					return "顧客登録終了";
				case ImportStatusKind.ERROR_UPLOAD:
					return "異常発生（アップロード）";
				case ImportStatusKind.ERROR_TEMP_REG:
					return "異常発生（一時顧客登録）";
				case ImportStatusKind.ERROR_CUSTOMER_REG:
					return "異常発生（顧客登録）";
	
				default:
					logger.Warn("不正な処理状況区分:" + kind);
					return "？";
				}
			}
		}

		/// <summary>
		/// IsAbort and IsComplete each test one code, so the finish and error codes count as
		/// neither.
		/// </summary>
		public bool IsAbort() {
			return kind == ImportStatusKind.ABORT;
		}
		public bool IsComplete() {
			return kind == ImportStatusKind.COMPLETE;
		}
		#region ICloneable メンバ

		/// <summary>
		/// Returns a new instance with the same code.
		/// </summary>
		public ImportStatusKind Clone() {
			return new ImportStatusKind(kind);
		}
		#endregion
	}

}
