/*
 * Edits one Discount held in the discount field: the constructor stores it, and Initialize copies
 * it into the controls. The two radio buttons choose between a fixed amount (discountPrice) and a
 * percentage (discountPercent). In percentage mode, each change recomputes the read-only
 * priceLabel from the discount's TargetPrice. OK writes the controls back through GetSlipDto and
 * marks the result Updated, while Cancel closes without writing anything back.
 */
using System;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Slips
{
    /// <summary>
    /// 伝票の値引を編集する画面です。
    /// </summary>
    public partial class SlipDiscountForm : SalonFactoryDetailFormBase
    {
		private Discount discount;

		//**************************************************************
		//■クラス初期化
		//**************************************************************
		/// <summary>
		/// このクラスの新しいインスタンスを初期化します
		/// </summary>
        public SlipDiscountForm(Discount discount)
        {
			this.InitializeComponent();

			// This must be assigned before Initialize, so that GetDiscountPrice, reached through
			// ValueChanged while the controls load, sees the target price and does not return 0.
			this.discount = discount;
			this.saveSize = false;
			this.Initialize();
		}

		//**************************************************************
		//■フォーム初期化
		//**************************************************************
		/// <summary>
		/// フォームを初期化します
		/// </summary>
		private void Initialize()
		{
			////////////////////////////////
			// 画面描画初期化
			this.SuspendLayout();

			////////////////////////////////
			// フォームヘッダ・プロパティ
			this.Text = "値引";

			// フォーム初期化
			this.InitializeForm(this.Text);

			// 値引理由の種類を設定
			this.discountReasonControl.SetKind(new CommonNameKind("DR"));

			// コントロールの値を設定します
			this.SetControlValue(this.discount);
			
			////////////////////////////////
			// 画面描画初期化
			// ※Anchor指定行にてPerformLayout()メソッドが実行され　Controlの位置が狂ってしまうため
			// また、上記メソッドは再度の描画を防げるため
			this.ResumeLayout(false);

			// 再描画する
			this.PerformLayout();
		}
		
		//**************************************************************
		//■モード設定ボタンイベント
		//**************************************************************
		/// <summary>
		/// モード設定状定変更時発生イベント
		/// </summary>
		private void discountType_Changed(object sender, EventArgs e)
		{
			// This runs from the radio buttons' CheckedChanged, so any programmatic Checked
			// assignment also refreshes which input is enabled. Only one input is active at a
			// time, and priceLabel is shown only in percentage mode.
			if (this.percentRadioButton.Checked == true)
			{
				this.discountPercent.Enabled = true;
				this.priceLabel.Visible = true;
				this.priceTitleLabel.Visible = true;
				this.discountPrice.Enabled = false;
			}
			else
			{
				this.discountPrice.Enabled = true;
				this.discountPercent.Enabled = false;
				this.priceLabel.Visible = false;
				this.priceTitleLabel.Visible = false;
			}
		}

		/// <summary>
		/// 値引％から値引額を再計算します
		/// </summary>
		private void discountPercent_ValueChanged(object sender, EventArgs e)
		{
			// When discount is null this shows 0.
			this.priceLabel.Value = this.GetDiscountPrice();
		}

		//**************************************************************
		//■OKボタンイベント
		//**************************************************************
		/// <summary>
		/// OKボタンクリック時発生イベント
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			// 強制的にLeaveを発生させます
			this.okButton.Focus();

			// A form opened with null still produces a result object on OK.
			if (this.discount == null)
			{
				this.discount = new Discount();
			}

			// 内容をクラスに移す
			this.discount = this.GetSlipDto(this.discount);

			// OKなのでダイアログを閉じる
			this.Result = DetailResult.Updated;
			this.Close();
		}

		//**************************************************************
		//■キャンセルボタンイベント
		//**************************************************************
		/// <summary>
		/// キャンセルボタンクリック時発生イベント
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		//**************************************************************
		//■コントロールクラスの値をフォームにリンクさせます
		//**************************************************************
		/// <summary>
		/// コントロールクラスの値をフォームにリンクさせます
		/// </summary>
		/// <param name="discount">この画面で編集するデータ</param>
		private void SetControlValue(Discount discount)
		{
			if (discount != null)
			{
				this.discountReasonControl.Code = discount.Code;
				this.reasonLimitText.Text = discount.Reason;

				// Any nonzero Percent selects percentage mode. For example, Percent 0 with Price
				// -300 opens in amount mode.
				this.percentRadioButton.Checked = !(discount.Percent == 0);
				this.priceRadioButton.Checked = !this.percentRadioButton.Checked;

				this.discountPrice.Value = discount.Price;
				// Setting this fires ValueChanged, which fills priceLabel from the stored
				// percentage.
				this.discountPercent.Value = discount.Percent;
			}
			else
			{
				this.discountReasonControl.Code = "";
				this.reasonLimitText.Text = "";

				this.priceRadioButton.Checked = true;
				this.discountPrice.Value = 0;
				this.discountPercent.Value = 0;
			}
		}

		/// <summary>
		/// フォームの値をクラスに書き戻します
		/// </summary>
		/// <param name="discount">この画面で編集するデータ</param>
		private Discount GetSlipDto(Discount discount)
		{
			discount.Code = this.discountReasonControl.Code;
			discount.Reason = this.reasonLimitText.Text;

			// In percentage mode the stored amount is the computed label value, not discountPrice.
			if (this.percentRadioButton.Checked == true)
			{
				discount.Percent = this.discountPercent.Value;
				discount.UnitPrice = this.priceLabel.Value;
				discount.Price = this.priceLabel.Value;
			}
			else
			{
				// Percent is reset to 0 here, so on the next load SetControlValue reopens this
				// discount in amount mode.
				discount.Percent = 0;
				discount.UnitPrice = this.discountPrice.Value;
				discount.Price = this.discountPrice.Value;
			}

			return discount;
		}

		/// <summary>
		/// 値引金額を計算シて返します
		/// </summary>
		/// <returns>値引金額</returns>
		private decimal GetDiscountPrice()
		{
			if (this.discount == null)
			{
				return 0;
			}

			// The result is negative, matching discountPrice's non-positive default range. For
			// example, TargetPrice 5000 at 10 gives -500, which is then rounded by the shop's
			// rounding kind.
			return ResourceManager.Shop.RoundKind.ToRound((double)(0 - this.discount.TargetPrice * this.discountPercent.Value / 100));
		}

		/// <summary>
		/// 値引金額の上限を切り替えます
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// With the box cleared the maximum is 0, so only zero or negative amounts (down to the
			// designer minimum of -99999999) are accepted. Checking it allows positive amounts as
			// well.
			this.discountPrice.Maximum = (checkBox1.Checked == true ? 99999999 : 0);
		}
	}
}
