/*
 * Provides the shared base for a UserControl that drives a receipt printer, a line display and a
 * cash drawer: subclasses implement the abstract connect, health-check, print and display members,
 * while this class turns receipt templates into printable lines. PrintSlipReceipt and
 * PrintQuestionnaire walk a template's words. For each word they build a line from a prefix made
 * by GetEscapeSequence plus text taken from the slip, the shop settings or the word itself. They
 * then hand it to the subclass's PrintLine, PrintQRCode or PrintBitmap. EscapeSequence is the
 * single place that produces the ESC-| control strings that formatted lines begin with. Status and
 * warning helpers map driver codes and connection flags to Japanese messages, and GetWarningList
 * checks connections only for the devices the receipt configuration enables.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Drawing;
using log4net;
using log4net.Config;
using log4net.Core;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// Concrete subclasses supply every device operation; the protected print helpers here only
	/// compose text and call back into the subclass's abstract PrintLine, PrintQRCode, PrintBitmap
	/// and CutReceipt.
	/// </summary>
	public abstract class AbstractOPOSManagerBase : UserControl
	{

		protected const int STATION = 2;
		protected const int NOT_STATUS_CODE = -1;

		/// <summary>
		/// The logger is static and named after this class, because DeclaringType is taken inside
		/// this class's initializer, so every subclass writes through the same logger name.
		/// </summary>
		protected static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		protected AbstractOPOSManagerBase()
		{
		}

		public abstract event OPOSStatusUpdateEventHandler StatusUpdated;

		/// <summary>
		/// Each member is turned into a control string by EscapeSequence; A_ members set alignment,
		/// S_ members set style, RESET returns to normal printing and CUT cuts the paper.
		/// </summary>
		public enum EscapeSequenceType
		{
			A_CENTER,
			A_RIGHT,
			S_BOLD,
			S_UNDERLINE,
			S_ITALIC,
			S_DOUBLE,
			S_V_DOUBLE,
			S_H_DOUBLE,
			RESET,
			CUT,
		}
		/// <summary>
		/// プリンタと接続します
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract bool ConnectPrinter(string name);

		/// <summary>
		/// プリンタの接続を切断します
		/// </summary>
		/// <returns></returns>
		public abstract bool DisconnectPrinter();

		/// <summary>
		/// プリンタにテスト接続を実施します。
		/// 切断時にはプリンタ側の設定を元に戻します。
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract bool ConnectPrinterTest(string name);

		/// <summary>
		/// ラインディスプレイと接続します
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract bool ConndectLineDisplay(string name);

		/// <summary>
		/// ラインディスプレイの接続を切断します
		/// </summary>
		/// <returns></returns>
		public abstract bool DisconnectLineDisplay();

		/// <summary>
		/// ラインディスプレイにテスト接続を実施します。
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract bool ConnectDisplayTest(string name);

		/// <summary>
		/// キャッシュドロアが接続されているかどうかを返却する
		/// </summary>
		public abstract bool IsCashDrawerConnect { get; }

		/// <summary>
		/// 接続しているキャッシュドロアの状態を確認します
		/// </summary>
		/// <param name="level">調査内容のレベル、大きくなる程こまかく調査を行います</param>
		/// <returns>キャッシュドロアのチェック結果を返却</returns>
		public abstract int DrawerCheckHealth(int level);

		/// <summary>
		/// キャッシュドロアを開きます
		/// </summary>
		/// <param name="insertDB">履歴を登録するかどうか</param>
		public abstract void OpenCashDrawer(bool insertDB);

		/// <summary>
		/// キャッシュドロアと接続します
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract bool ConnectCashDrawer(string name);

		/// <summary>
		/// キャッシュドロアの接続を切断します
		/// </summary>
		/// <returns></returns>
		public abstract bool DisconnectCashDrawer();

		/// <summary>
		/// キャッシュドロアにテスト接続を実施します。
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract bool ConnectCashDrawerTest(string name);

		/// <summary>
		/// 各デバイスと接続します
		/// </summary>
		public abstract void ConnectDevices();

		/// <summary>
		/// 各デバイスの接続を切断します
		/// </summary>
		public abstract void DisconnectDevices();

		/// <summary>
		/// プリンタへの接続状況を示すプロパティ
		/// </summary>
		public abstract bool IsPrinterConnect { get; }

		/// <summary>
		/// ビットマップ印刷を行うかどうかのプロパティ
		/// </summary>
		public abstract bool IsPrintBitmap { get; }

		/// <summary>
		/// 横並び印刷を行うかどうかのプロパティ
		/// </summary>
		public abstract bool IsPrintHorizontalReceipt { get; }

		/// <summary>
		/// QRコードの印刷を行う
		/// </summary>
		/// <param name="word">印刷内容</param>
		/// <param name="receiptWidth">レシート幅</param>
		protected abstract void PrintQRCode(ReceiptTemplate.Word word, int receiptWidth);

		/// <summary>
		/// ビットマップの印刷を行う
		/// </summary>
		/// <param name="word">印刷内容</param>
		/// <param name="receiptWidth">レシート幅</param>
		protected abstract void PrintBitmap(ReceiptTemplate.Word word, int receiptWidth);

		/// <summary>
		/// 1行印刷を行う
		/// </summary>
		/// <param name="value">印刷文字列</param>
		protected abstract void PrintLine(string value);

		/// <summary>
		/// レシートを縦一列で印刷する
		/// </summary>
		/// <param name="template"></param>
		public abstract void PrintReceiptVertical(ReceiptTemplate template);

		/// <summary>
		/// 接続しているプリンタの状態を確認します
		/// </summary>
		/// <param name="level">調査内容のレベル、大きくなる程こまかく調査を行います</param>
		/// <returns>プリンタのチェック結果を返却</returns>
		public abstract int PrinterCheckHealth(int level);

		/// <summary>
		/// レシートを印刷する
		/// </summary>
		/// <param name="template">レシートのテンプレート</param>
		public abstract void Print(ReceiptTemplate template);

		/// <summary>
		/// 用紙をカットします
		/// </summary>
		public abstract void CutReceipt();

		/// <summary>
		/// ラインディスプレイが接続されているかどうかを返却する
		/// </summary>
		public abstract bool IsLineDisplayConnect { get; }

		/// <summary>
		/// スクロールに対応しているか
		/// </summary>
		public abstract bool CapMarquee { get; }

		/// <summary>
		/// 接続しているラインディスプレイの状態を確認します
		/// </summary>
		/// <param name="level">調査内容のレベル、大きくなる程こまかく調査を行います</param>
		/// <returns>ラインディスプレイのチェック結果を返却</returns>
		public abstract int DisplayCheckHealth(int level);

		/// <summary>
		/// ディスプレイを通常表示に戻します。
		/// </summary>
		public abstract void DisplayUsualContent();

		/// <summary>
		/// スクロールで文字列を表示する為の指示を行います。
		/// </summary>
		/// <param name="text">文字を表示</param>
		/// <param name="scrollSpeed">スクロールスピード</param>
		public abstract void MarqueeStart(string text, int scrollSpeed);

		/// <summary>
		/// スクロールで文字列を表示する為の指示を止めます。
		/// </summary>
		public abstract void MarqueeEnd();

		/// <summary>
		/// ディスプレイへ表示文字列を表示させる為の指示を行います
		/// </summary>
		public abstract void DisplayText(int row, int column, string text);

		/// <summary>
		/// ディスプレイのクリア処理
		/// </summary>
		public abstract void ClearDisplay();

		/// <summary>
		/// ラインディスプレイへ合計金額を表示
		/// </summary>
		/// <param name="price">表示金額</param>
		public abstract void DisplayTotalPrice(decimal price);

		/// <summary>
		/// ラインディスプレイへお預かり金額、お釣り金額を表示
		/// </summary>
		/// <param name="receipt"></param>
		/// <param name="change"></param>
		public abstract void DisplayReceiptPriceANDChargePrice(decimal receipt, decimal change);

		/// <summary>
		/// Maps a printer status code to a display message; only codes 11, 12, 24 and 26 have
		/// descriptive text, the other listed codes return the placeholder string as written, and
		/// any code without a case falls to the unknown-status message.
		/// </summary>
		protected string GetPrinterStatusText(int status)
		{
			switch (status)
			{
				case 11:
					return "レシートプリンタのカバーが開いています";

				case 12:
					return "レシートプリンタのカバーが閉じられていることを確認しました";

				case 60:
					return "?";

				case 61:
					return "?";

				case 62:
					return "?";

				case 63:
					return "?";

				case 64:
					return "?";

				case 65:
					return "?";

				case 21:
					return "?";

				case 22:
					return "?";

				case 23:
					return "?";

				case 24:
					return "レシートプリンタの用紙がありません";

				case 25:
					return "?";

				case 26:
					return "レシートプリンタの用紙を確認しました";

				case 27:
					return "?";

				case 28:
					return "?";

				case 29:
					return "?";

				case 41:
					return "?";

				case 42:
					return "?";

				case 43:
					return "?";

				case 44:
					return "?";

				case 45:
					return "?";

				case 46:
					return "?";

				case 47:
					return "?";

				case 48:
					return "?";

				case 49:
					return "?";

				case 50:
					return "?";

				case 51:
					return "?";

				case 52:
					return "?";

				default:
					return "不明なステータス";
			}
		}

		/// <summary>キャッシュドロア自動残高挿入ON OFF設定</summary>
		public bool InsertDrawerHistory
		{
			// Backed by a field that starts as true, so drawer history insertion is on until a
			// caller turns it off.
			get { return insertDrawerHistory; }
			set { insertDrawerHistory = value; }
		}

		/// <summary>キャッシュドロア自動残高挿入設定記録</summary>
		private bool insertDrawerHistory = true;

		/// <summary>
		/// Only 0 (closed) and 1 (open) have messages; every other value yields the unknown drawer
		/// status text.
		/// </summary>
		protected string GetCashDrawerStatusText(int status)
		{
			switch (status)
			{
				case 0:
					return "キャッシュドロアが閉じられています。";

				case 1:
					return "キャッシュドロアが開いています。";

				default:
					return "不明なキャッシュドロアステータス";
			}
		}

		/// <summary>
		/// レシートテンプレートの要素を文字列に変換して出力
		/// </summary>
		/// <param name="template">レシートテンプレート</param>
		protected void PrintSlipReceipt(ReceiptTemplate template)
		{
			try
			{
				// Character count per line for the template's receipt width; all padding and
				// separator lengths below derive from it.
				int lineWidth = ResourceManager.ReceiptConfig.Receipt.GetRecLineChars(template.ReceiptWSize);
				foreach (var word in template.Words)
				{
					// The slip-body word is handled completely inside this branch and never gets
					// an attribute prefix; the continue at the end skips the generic switch below.
					if (word.ContentsKind.Kind == "SSM")
					{
						// With no slip attached the body is printed from fixed sample values, so
						// the layout can be previewed; the sample figures are consistent, e.g.
						// total 10500 paid as 8000 cash plus 2500 other.
						if (template.Slip == null)
						{
							// 技術値引は表示しない
							PrintLine(TextUtil.GetCenterSpaceText("技術サンプル１", Convert.ToDecimal(1000).ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
							PrintLine(TextUtil.GetCenterSpaceText("技術サンプル２", Convert.ToDecimal(1500).ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
							PrintLine(TextUtil.GetCenterSpaceText("技術サンプル３", Convert.ToDecimal(2000).ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
							// 商品値引は表示しない
							PrintLine(TextUtil.GetCenterSpaceText("商品サンプル１×1", Convert.ToDecimal(1000).ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
							PrintLine(TextUtil.GetCenterSpaceText("商品サンプル２×2", Convert.ToDecimal(2000).ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
							PrintLine(TextUtil.GetCenterSpaceText("商品サンプル３×3", Convert.ToDecimal(3000).ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
							// The separator is bold and repeats the character lineWidth / 2 times,
							// e.g. a 42-character line gives 21 characters.
							PrintLine(EscapeSequence(EscapeSequenceType.S_BOLD) + TextUtil.GetRepeatCharText('━', lineWidth / 2));
							// Totals and payment lines are prefixed with S_H_DOUBLE at scale 2,
							// which yields ESC + "|2hC"; GetCenterSpaceText receives true for
							// these lines, unlike the normal-size ones.
							PrintLine(EscapeSequence(EscapeSequenceType.S_H_DOUBLE, 2) + TextUtil.GetCenterSpaceText("合計", Convert.ToDecimal(10500).ToString("C", Money.GetCurrencyFormat()), lineWidth, true));
							PrintLine(TextUtil.GetCenterSpaceText(" (内税額", Convert.ToDecimal(500).ToString("C", Money.GetCurrencyFormat()) + ")", lineWidth, false));
							PrintLine("");
							PrintLine(EscapeSequence(EscapeSequenceType.S_H_DOUBLE, 2) + TextUtil.GetCenterSpaceText("現金", Convert.ToDecimal(8000).ToString("C", Money.GetCurrencyFormat()), lineWidth, true));
							PrintLine(TextUtil.GetCenterSpaceText("　他支払", Convert.ToDecimal(2500).ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
							PrintLine(EscapeSequence(EscapeSequenceType.S_H_DOUBLE, 2) + TextUtil.GetCenterSpaceText("お預り", Convert.ToDecimal(10000).ToString("C", Money.GetCurrencyFormat()), lineWidth, true));
							PrintLine(EscapeSequence(EscapeSequenceType.S_H_DOUBLE, 2) + TextUtil.GetCenterSpaceText("お釣り", Convert.ToDecimal(2000).ToString("C", Money.GetCurrencyFormat()), lineWidth, true));
							PrintLine("");
							// The point block appears only when the point option is enabled and
							// this word's S-list contains "P".
							if (ResourceManager.Option.IsPointAvailable() && word.ContainsContentsSList("P"))
							{
								PrintLine(EscapeSequence(EscapeSequenceType.RESET) + TextUtil.GetRepeatCharText('…', lineWidth / 2));
								PrintLine(TextUtil.GetCenterSpaceText("今回ポイント", "20P", lineWidth, false));
								PrintLine(TextUtil.GetCenterSpaceText("利用ポイント", "0P", lineWidth, false));
								PrintLine(TextUtil.GetCenterSpaceText("残りポイント", "100P", lineWidth, false));
								PrintLine("");
							}
						}
						else
						{
							// Each menu line shows its net price, then a separate discount line
							// only when that item's discount is non-zero.
							foreach (SlipMenu sm in template.Slip.MenuList)
							{
								// Net price is Price minus Discount.Price, e.g. 5000 with a 500
								// discount prints 4500, then a 値引 line of 500.
								PrintLine(TextUtil.GetCenterSpaceText(sm.MenuName, (sm.Price - sm.Discount.Price).ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
								if (sm.Discount.Price != new decimal(0))
								{
									PrintLine(TextUtil.GetCenterSpaceText("　値引", sm.Discount.Price.ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
								}
							}
							// Slip-level discounts (menu, goods, points, overall) each print a
							// line only when their amount is non-zero.
							if (template.Slip.MenuDiscount.Price != new decimal(0))
							{
								PrintLine(TextUtil.GetCenterSpaceText("技術値引", template.Slip.MenuDiscount.Price.ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
							}
							foreach (SlipMenu sm in template.Slip.GoodsList)
							{
								// Goods lines append "×" and the count to the name, e.g. a count
								// of 2 prints "name×2".
								PrintLine(TextUtil.GetCenterSpaceText(sm.MenuName + "×" + sm.MenuCount, (sm.Price - sm.Discount.Price).ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
								if (sm.Discount.Price != new decimal(0))
								{
									PrintLine(TextUtil.GetCenterSpaceText("　値引", sm.Discount.Price.ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
								}
							}
							if (template.Slip.GoodsDiscount.Price != new decimal(0))
							{
								PrintLine(TextUtil.GetCenterSpaceText("商品値引", template.Slip.GoodsDiscount.Price.ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
							}
							if (template.Slip.PointDiscountPrice != new decimal(0))
							{
								PrintLine(TextUtil.GetCenterSpaceText("ポイント値引", template.Slip.PointDiscountPrice.ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
							}
							if (template.Slip.Discount.Price != new decimal(0))
							{
								PrintLine(TextUtil.GetCenterSpaceText("値引", template.Slip.Discount.Price.ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
							}

							// From here the layout matches the sample branch above, with slip
							// values in place of the fixed numbers.
							PrintLine(EscapeSequence(EscapeSequenceType.S_BOLD) + TextUtil.GetRepeatCharText('━', lineWidth / 2));
							PrintLine(EscapeSequence(EscapeSequenceType.S_H_DOUBLE, 2) + TextUtil.GetCenterSpaceText("合計", template.Slip.Price.ToString("C", Money.GetCurrencyFormat()), lineWidth, true));
							PrintLine(TextUtil.GetCenterSpaceText(" (内税額", template.Slip.Tax.ToString("C", Money.GetCurrencyFormat()) + ")", lineWidth, false));
							PrintLine("");
							// The cash and other-payment lines appear only when the cash paid
							// differs from the total; the other amount is Price minus PayCash,
							// e.g. 10500 - 8000 = 2500.
							if (template.Slip.Price != template.Slip.PayCash)
							{
								PrintLine(EscapeSequence(EscapeSequenceType.S_H_DOUBLE, 2) + TextUtil.GetCenterSpaceText("現金", template.Slip.PayCash.ToString("C", Money.GetCurrencyFormat()), lineWidth, true));
								PrintLine(TextUtil.GetCenterSpaceText("　他支払", ((template.Slip.Price - template.Slip.PayCash)).ToString("C", Money.GetCurrencyFormat()), lineWidth, false));
							}
							PrintLine(EscapeSequence(EscapeSequenceType.S_H_DOUBLE, 2) + TextUtil.GetCenterSpaceText("お預り", template.Slip.ReceiptMoney.ToString("C", Money.GetCurrencyFormat()), lineWidth, true));
							PrintLine(EscapeSequence(EscapeSequenceType.S_H_DOUBLE, 2) + TextUtil.GetCenterSpaceText("お釣り", template.Slip.ChangeMoney.ToString("C", Money.GetCurrencyFormat()), lineWidth, true));
							PrintLine("");
							// Same condition as the sample branch; the three point figures come
							// straight from the slip's point fields.
							if (ResourceManager.Option.IsPointAvailable() && word.ContainsContentsSList("P"))
							{
								PrintLine(EscapeSequence(EscapeSequenceType.RESET) + TextUtil.GetRepeatCharText('…', lineWidth / 2));
								PrintLine(TextUtil.GetCenterSpaceText("今回ポイント", template.Slip.Point.ToString() + "P", lineWidth, false));
								PrintLine(TextUtil.GetCenterSpaceText("利用ポイント", template.Slip.PointUse.ToString() + "P", lineWidth, false));
								PrintLine(TextUtil.GetCenterSpaceText("残りポイント", template.Slip.RemainderPoint.ToString() + "P", lineWidth, false));
								PrintLine("");
							}
						}
						// Skips the attribute and kind switch below, which apply only to the
						// non-body words.
						continue;
					}
					// Style and alignment prefix built from the word's attributes; QR and picture
					// words below ignore it.
					string attribute = GetEscapeSequence(word.ContentsAttribute);
					// Kinds with no case here print nothing and produce no blank line.
					switch (word.ContentsKind.Kind)
					{
						case "SAR":
							// The address is fitted to lineWidth; the two flags passed are the
							// negation of whether the word's S-list contains "1" and "2".
							PrintLine(attribute + ResourceManager.Shop.Address.AdujstAddress(lineWidth, !word.ContainsContentsSList("1"), !word.ContainsContentsSList("2")));
							break;

						case "SDA":
							// 印刷指示スリップの時は、スリップに登録されている日付を出力
							// 上記以外の場合は、印刷日時を表示
							string dateFormat = "yyyy/MM/dd HH:mmm";
							// With a slip, its InDate short date plus OutTime is printed;
							// otherwise the current time is formatted with dateFormat.
							PrintLine(attribute + (template.Slip != null ? template.Slip.InDate.ToShortDateString() + " " + template.Slip.OutTime  : DateTime.Now.ToString(dateFormat)));
							break;

						case "SFR":
							PrintLine(attribute + word.ContentsF1);
							break;

						case "STE":
							PrintLine(attribute + "TEL " + ResourceManager.Shop.Tel);
							break;

						case "SQR":
							// QR codes and bitmaps receive the receipt width size code rather than
							// the character count.
							PrintQRCode(word, template.ReceiptWSize);
							break;

						case "SNA":
							PrintLine(attribute + ResourceManager.Shop.Name);
							break;

						case "SCU":
							// Customer, main-staff and register-staff lines keep their label and
							// print an empty value when no slip is attached.
							PrintLine(attribute + "お客様名　" + (template.Slip != null ? template.Slip.Customer.Name.ToString() : "") + " 様");
							break;

						case "SME":
							PrintLine(attribute + "主担当　　" + (template.Slip != null ? template.Slip.GetChargeName(ChargeKind.Leader, word) : ""));
							break;

						case "SRE":
							PrintLine(attribute + "レジ担当　" + (template.Slip != null ? template.Slip.GetChargeName(ChargeKind.Cash, word) : ""));
							break;

						case "SSN":
							// Without a slip the fixed number "999" is printed.
							PrintLine(attribute + "伝票番号　" + (template.Slip != null ? template.Slip.SlipNumber : "999"));
							break;

						case "SPI":
							PrintBitmap(word, template.ReceiptWSize);
							break;
					}
				}

			}
			catch (Exception ex)
			{
				// Any exception stops the rest of the receipt; lines already sent to PrintLine
				// stay printed and the error is only logged, so callers get no signal of failure.
				logger.Error(ex);
			}
		}

		/// <summary>
		/// アンケート用のレシートテンプレートを出力
		/// </summary>
		/// <param name="template">レシートテンプレート</param>
		protected void PrintQuestionnaire(ReceiptTemplate template)
		{
			// One DAO instance serves all common-name lookups in the loop; unlike
			// PrintSlipReceipt, this method has no try/catch, so failures propagate to the caller.
			CommonNameDao cndao = CommonNameDao.Create();
			foreach (var word in template.Words)
			{
				//各効果に対応するエスケープシーケンス
				string attribute = GetEscapeSequence(word.ContentsAttribute);

				// Each word becomes exactly one line: looked-up questionnaire text for common-name
				// kinds, free text for QFR, otherwise the word's initial value for this width.
				if (word.ContentsKind.IsCommonNameKind())
				{
					attribute += cndao.GetQuestionnaireText(word.ContentsKind.GetCommonNameKind(), ResourceManager.ReceiptConfig.Receipt.GetRecLineChars(template.ReceiptWSize), true);
				}
				else if (word.ContentsKind.Kind == "QFR")
				{
					attribute += word.ContentsF1;
				}
				else
				{
					attribute += word.GetInitalValue(template.ReceiptWSize);
				}
				// The attribute prefix and content are sent as a single line, so styling applies
				// per line.
				PrintLine(attribute);
			}
			//用紙をカットする
			CutReceipt();
		}

		/// <summary>
		/// レシート幅に応じた1行分の描画幅を返却する
		/// </summary>
		/// <param name="receiptWSize">レシート幅</param>
		/// <param name="size">フォントサイズ</param>
		public static int GetLineWidth(int receiptWSize, float size)
		{
			// Measures a run of 'a' repeated once per receipt character in the given font and
			// truncates the pixel width to int, e.g. a width code configured for 42 characters
			// measures 42 'a's.
			return (int)GraphicsUtil.GetStringSize(TextUtil.GetRepeatCharText('a', ResourceManager.ReceiptConfig.Receipt.GetRecLineChars(receiptWSize)), GetFont(size)).Width;
		}

		/// <summary>
		/// 印刷する文字のスタイルにあったフォントを返す。
		/// </summary>
		/// <param name="size"></param>
		/// <returns></returns>
		public static Font GetFont(float size)
		{
			// A new Font is created on each call, so the object is owned by the caller.
			return new Font("MS GOTHIC", size);
		}

		/// <summary>
		/// デバイスが接続されていない場合によく確認が必要とりWarningに出力する文字を返却する
		/// </summary>
		/// <param name="type">デバイスの種類</param>
		/// <returns>Warningに出力する文字列</returns>
		public static String GetWarningMessage(Client.ComponentModel.DeviceType type)
		{
			// Device types without a case return an empty string.
			switch (type)
			{
				case ComponentModel.DeviceType.Printer:
					return "レシートプリンタが使用できません。電源または接続を確認してください。";

				case ComponentModel.DeviceType.LineDisplay:

					return "ラインディスプレイが使用できません。電源または接続を確認してください。";

				case ComponentModel.DeviceType.CashDrawer:

					return "キャッシュドロアが使用できません。電源または接続を確認してください。";
			}
			return "";
		}

		/// <summary>
		/// レシートの設定内容に応じたエスケープシーケンスを返却する
		/// </summary>
		/// <param name="attribute"></param>
		/// <returns></returns>
		protected string GetEscapeSequence(ReceiptContentsAttribute attribute)
		{
			// Prefixes are appended in a fixed order: bold, italic, underline, double width, then
			// alignment; e.g. bold plus centered gives ESC|bC followed by ESC|cA.
			string strAttribute = "";
			if (attribute.Bold.IsBold)
			{
				strAttribute = strAttribute + EscapeSequence(EscapeSequenceType.S_BOLD);
			}
			if (attribute.Italic.IsItalic)
			{
				strAttribute = strAttribute + EscapeSequence(EscapeSequenceType.S_ITALIC);
			}
			if (attribute.UnderLine.IsUnderLine)
			{
				strAttribute = strAttribute + EscapeSequence(EscapeSequenceType.S_UNDERLINE);
			}
			if (attribute.Extend.IsDouble)
			{
				// Double is always rendered as horizontal scale 2, never via S_DOUBLE or
				// S_V_DOUBLE.
				strAttribute = strAttribute + EscapeSequence(EscapeSequenceType.S_H_DOUBLE, 2);
			}
			// Only "C" and "R" add an alignment prefix; any other kind adds nothing.
			switch (attribute.Alignment.Kind)
			{
				case "C":
					strAttribute = strAttribute + EscapeSequence(EscapeSequenceType.A_CENTER);
					break;

				case "R":
					strAttribute = strAttribute + EscapeSequence(EscapeSequenceType.A_RIGHT);
					break;
			}
			return strAttribute;
		}

		/// <summary>
		/// ドライバのステータスを文字列として返却する
		/// </summary>
		/// <param name="resultCode">resultCode</param>
		/// <param name="resultCodeExtended">resultCodeExtended</param>
		/// <returns></returns>
		protected string GetResultCodeText(int resultCode, int resultCodeExtended)
		{
			// Formats the two driver codes into one string, e.g. (1, 2) gives "ResultCode：1
			// ResultCodeExtended：2".
			return "ResultCode：" + resultCode + " ResultCodeExtended：" + resultCodeExtended;
		}

		/// <summary>
		/// スリップに警告メッセージが無いか確認を行う
		/// </summary>
		public IList<string> GetWarningList()
		{
			// An empty list means no warning; messages are added in the order printer, cash
			// drawer, line display.
			IList<string> result = new List<string>();
			// Printer and drawer are checked only when slip printing is enabled, so a disconnected
			// drawer is not reported otherwise.
			if (ResourceManager.ReceiptConfig.Receipt.SlipPrint)
			{
				//レシートプリンタ
				if (IsPrinterConnect == false)
				{
					result.Add(GetWarningMessage(DeviceType.Printer));
				}
				//キャッシュドロア
				if (IsCashDrawerConnect == false)
				{
					result.Add(GetWarningMessage(DeviceType.CashDrawer));
				}
			}
			// The line display is checked only when slip display is enabled.
			if (ResourceManager.ReceiptConfig.Receipt.SlipDisplay)
			{
				if (IsLineDisplayConnect == false)
				{
					result.Add(GetWarningMessage(DeviceType.LineDisplay));
				}
			}
			return result;
		}

		public static string EscapeSequence(EscapeSequenceType type)
		{
			// Delegates with value 1, so size-taking types get scale 1, e.g. S_UNDERLINE yields
			// ESC + "|1uC".
			return EscapeSequence(type, 1);
		}

		public static string EscapeSequence(EscapeSequenceType type, int value)
		{
			// Every sequence starts with the ESC character followed by "|", the prefix form used
			// by UnifiedPOS/OPOS printer escape sequences.
			string sequence = "\u001b" + "|";
			switch (type)
			{
				case EscapeSequenceType.A_CENTER:
					return sequence + "cA";

				case EscapeSequenceType.A_RIGHT:
					return sequence + "rA";

				case EscapeSequenceType.S_BOLD:
					return sequence + "bC";

				case EscapeSequenceType.S_DOUBLE:
					// value is inserted as a number before the suffix, so S_DOUBLE with 2 yields
					// ESC + "|2C".
					return sequence + value + "C";

				case EscapeSequenceType.S_ITALIC:
					return sequence + "iC";

				case EscapeSequenceType.S_UNDERLINE:
					// Underline and the vertical and horizontal scales also embed value;
					// alignment, bold, italic, reset and cut ignore it.
					return sequence + value + "uC";

				case EscapeSequenceType.S_V_DOUBLE:
					return sequence + value + "vC";

				case EscapeSequenceType.S_H_DOUBLE:
					return sequence + value + "hC";

				case EscapeSequenceType.RESET:
					return sequence + "N";

				case EscapeSequenceType.CUT:
					return sequence + "fP";
			}
			// Every enum member has a case, so this empty result is reached only for a value cast
			// outside the enum.
			return "";
		}
	}
}
