using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Common;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 入力制限する文字の種類を設定します。
	/// </summary>
	public enum LimitType
	{
		/// <summary>
		/// 制限なし
		/// </summary>
		None,
		/// <summary>
		/// 数字のみ
		/// </summary>
		NumberOnly,
		/// <summary>
		/// 全角のみ
		/// </summary>
		WideOnly,
		/// <summary>
		/// 半角のみ
		/// </summary>
		NarrowOnly,
		/// <summary>
		/// ひらがなのみ
		/// </summary>
		HiraganaOnly,
		/// <summary>
		/// カタカナのみ
		/// </summary>
		KatakanaOnly,
		/// <summary>制限なし（None と同じ）</summary>
		All = None,
		/// <summary>制限なし（None と同じ）</summary>
		Unlimited = None,
		/// <summary>制限なし（None と同じ）</summary>
		Normal = None,
		/// <summary>数字のみ（NumberOnly と同じ）</summary>
		Number = NumberOnly,
		/// <summary>全角のみ（WideOnly と同じ）</summary>
		Zenkaku = WideOnly,
		/// <summary>全角のみ（WideOnly と同じ）</summary>
		Full = WideOnly
	}

	/// <summary>
	/// TextType 列挙体です。
	/// </summary>
	public enum TextType
	{
		/// <summary>
		/// 一般
		/// </summary>
		Normal,
		/// <summary>
		/// 通貨
		/// </summary>
		Currency
	}
}
