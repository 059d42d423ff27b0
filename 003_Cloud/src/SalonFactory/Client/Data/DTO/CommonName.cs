/*
 * A general-name record identified by its kind and code. Clone and Copy give each copy its own
 * kind and active-state objects while carrying over the text fields, the number and RowID.
 */
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 汎用名称
	/// </summary>
	public sealed class CommonName: AbstractDtoBase
	{
		/// <summary>
		/// A new instance starts with empty strings and ActiveKind.Active.
		/// </summary>
		private CommonNameKind nameKind = new CommonNameKind();
		private string nameCode = "";
		private string longName = "";
		private string shortName = "";
        private int nameNumber;
		private string remark = "";
		private ActiveKind activeKind = ActiveKind.Active;


		public CommonNameKind NameKind
		{
			set { this.nameKind = value;  }
			get { return this.nameKind; }
		}


		public string NameCode
		{
			set { this.nameCode = value;  }
			get { return this.nameCode; }
		}


		public string LongName
		{
			set { this.longName = value;  }
			get { return this.longName; }
		}


		public string ShortName
		{
			set { this.shortName = value;  }
			get { return this.shortName; }
		}


		/// <summary>
		/// 汎用名称番号
		/// </summary>
        public int NameNumber
		{
            set { this.nameNumber = value; }
            get { return this.nameNumber; }
		}


		public string Remark
		{
			set { this.remark = value;  }
			get { return this.remark; }
		}


		public ActiveKind ActiveKind
		{
			set { this.activeKind = value;  }
			get { return this.activeKind; }
		}


		public override string Key
		{
			// The key is the kind's Kind text followed directly by the code, so NameKind must not
			// be null when Key is read.
			get { return CreateKey(nameKind, nameCode); }
		}


		/// <summary>
		/// キー作成
		/// </summary>
		public static string CreateKey(CommonNameKind nameKind, string nameCode)
		{
			// For example Kind "A" and code "01" give "A01".
			return nameKind.Kind + nameCode;
		}


		/// <summary>
		/// クラス作成。
		/// </summary>
		public CommonName Clone()
		{
			CommonName dto = new CommonName();
			// The kind objects are cloned so that changing the copy's kind does not change this
			// instance; a null kind stays null.
			dto.NameKind = (this.nameKind == null) ? (null) : this.nameKind.Clone();
			dto.NameCode = nameCode;
			dto.LongName = longName;
			dto.ShortName = shortName;
			dto.NameNumber = nameNumber;
			dto.Remark = remark;
			dto.ActiveKind = (this.activeKind == null) ? (null) : this.activeKind.Clone();
			// RowID is carried over, so the copy refers to the same stored row.
			dto.RowID = this.rowId;
			return dto;
		}


		/// <summary>
		/// クラス作成。
		/// </summary>
		/// <param name="commonName">対象となるクラス</param>
		public CommonName Copy(CommonName commonName)
		{
			// Writes into the given instance, which must not be null, and returns it, so callers
			// can fill an existing object in place.
			commonName.NameKind = (this.nameKind == null) ? (null) : this.nameKind.Clone();
			commonName.NameCode = nameCode;
			commonName.LongName = longName;
			commonName.ShortName = shortName;
			commonName.NameNumber = nameNumber;
			commonName.Remark = remark;
			commonName.ActiveKind = (this.activeKind == null) ? (null) : this.activeKind.Clone();
			commonName.RowID = this.rowId;
			return commonName;
		}
	}
}
