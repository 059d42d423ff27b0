using System;

using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// トライアル申込者情報
	/// </summary>
	public sealed class TrialApplicant : AbstractDtoBase
	{
		/// <summary>
		/// 申込者コード
		/// </summary>
		private string applicantCode = "";

		/// <summary>
		/// 申込者コード
		/// </summary>
		public string ApplicantCode
		{
			get
			{
				return this.applicantCode;
			}
			set
			{
				this.applicantCode = value;
			}
		}

		/// <summary>
		/// 店舗コード
		/// </summary>
		private string shopCode = "";

		/// <summary>
		/// 店舗コード
		/// </summary>
		public string ShopCode
		{
			get
			{
				return this.shopCode;
			}
			set
			{
				this.shopCode = value;
			}
		}

		/// <summary>
		/// 店舗パスワード
		/// </summary>
		private string shopPassword = "";

		/// <summary>
		/// 店舗パスワード
		/// </summary>
		public string ShopPassword
		{
			get
			{
				return this.shopPassword;
			}
			set
			{
				this.shopPassword = value;
			}
		}

		/// <summary>
		/// メールアドレス
		/// </summary>
		private Mail mail = new Mail();

		/// <summary>
		/// メールアドレス
		/// </summary>
		public Mail Mail
		{
			get
			{
				return this.mail;
			}
			set
			{
				// null is accepted, and Clone keeps it as null.
				this.mail = value;
			}
		}

		/// <summary>
		/// 業態
		/// </summary>
		private BusinessKind businessKind = BusinessKind.None;

		/// <summary>
		/// 業態
		/// </summary>
		public BusinessKind BusinessKind
		{
			get
			{
				return this.businessKind;
			}
			set
			{
				businessKind = value;
			}
		}

		/// <summary>
		/// 業態その他入力
		/// </summary>
		private string businessKindOther = "";

		/// <summary>
		/// 業態その他入力
		/// </summary>
		public string BusinessKindOther
		{
			get
			{
				return this.businessKindOther;
			}
			set
			{
				this.businessKindOther = value;
			}
		}

		/// <summary>
		/// トライアル申込日時
		/// </summary>
		private DateTime trialApplyDateTime = SalonFactoryCommon.NULL_DATE;

		/// <summary>
		/// トライアル申込日時
		/// </summary>
		public DateTime TrialApplyDateTime
		{
			get
			{
				// Holds SalonFactoryCommon.NULL_DATE until set.
				return this.trialApplyDateTime;
			}
			set
			{
				this.trialApplyDateTime = value;
			}
		}

		/// <summary>
		/// トライアルユーザー登録日
		/// </summary>
		private DateTime userRegDate = SalonFactoryCommon.NULL_DATE;

		/// <summary>
		/// トライアルユーザー登録日
		/// </summary>
		public DateTime UserRegDate
		{
			get
			{
				return this.userRegDate;
			}
			set
			{
				this.userRegDate = value;
			}
		}

		/// <summary>
		/// ユーザー登録備考
		/// </summary>
		private string rootRemark = "";

		/// <summary>
		/// ユーザー登録備考
		/// </summary>
		public string RootRemark
		{
			get
			{
				return  this.rootRemark;
			}
			set
			{
				this.rootRemark = value;
			}
		}

		/// <summary>
		/// キーを生成
		/// </summary>
		public override string Key
		{
			// The key is the shop code alone. Two applicants with the same shop code share a key
			// whatever their ApplicantCode.
			get
			{
				return this.shopCode;
			}
		}

		/// <summary>
		/// クローンを生成する
		/// </summary>
		/// <returns>生成したクローン</returns>
		public TrialApplicant Clone()
		{
			// Mail and BusinessKind are cloned, so changing them on the copy leaves the original
			// unchanged. Strings and dates are assigned directly. RowID is carried over, so the
			// copy refers to the same row.
			TrialApplicant clone = new TrialApplicant();

			clone.ShopCode = this.shopCode;
			clone.ShopPassword = this.shopPassword;
			clone.Mail = this.mail == null ? null :this.mail.Clone();
			clone.BusinessKind = this.businessKind == null ? null :this.businessKind.Clone();
			clone.BusinessKindOther = this.businessKindOther;
			clone.TrialApplyDateTime = this.trialApplyDateTime;
			clone.UserRegDate = this.userRegDate;
			clone.RootRemark = this.rootRemark;
			clone.RowID = this.rowId;

			return clone;
		}
	}
}
