/*
 * Edits an amount of money in one of two modes chosen by radio buttons. One mode takes a single
 * total. The other takes a count per denomination plus an other-amount and a memo. The radio
 * handler enables only the inputs of the active mode. SetMoney loads a Money into the inputs,
 * GetMoney builds a new Money from them, and GetTotal sums according to the current mode.
 * TotalChanged fires for edits that affect the total. ValueChanged fires for those edits and also
 * for memo edits and mode switches.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Main.Slips.Controls
{
	/// <summary>
	/// 金額種別
	/// </summary>
	public partial class MoneyKindControl : UserControl
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MoneyKindControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 合計金額変更イベントハンドラ
		/// </summary>
		public event EventHandler TotalChanged;
		/// <summary>
		/// 金額変更イベントハンドラ
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// 入力金種を設定
		/// </summary>
		/// <param name="kind"></param>
		public void SetInputKind(Cloud.SalonFactory.Common.Types.InputMoneyKind kind)
		{
			// Both radios are set explicitly, and a change of Checked runs
			// kindRadio_CheckedChanged, which switches which inputs are enabled.
			moneyOnlyRadio.Checked = kind.IsMoneyOnly();
			notMoneyOnlyRadio.Checked = !moneyOnlyRadio.Checked;
		}

		/// <summary>
		/// 金額データを指定
		/// </summary>
		/// <param name="money"></param>
		public void SetMoney(Money money)
		{
			// 合計のみ入力
			if (money.InputMoneyKind.IsMoneyOnly())
			{
				// Only the total and the mode are set here. The denomination inputs keep whatever
				// they held, which GetMoney ignores while in total-only mode.
				moneyOnlyNumeric.Value = money.Total;
				moneyOnlyRadio.Checked = true;
			}
			else
			{
				tenThousand.Count = money.TenThousandNumber;
				fiveThousand.Count = money.FiveThousandNumber;
				twoThousand.Count = money.TwoThousandNumber;
				thousand.Count = money.ThousandNumber;
				fiveHundred.Count = money.FiveHundredNumber;
				hundred.Count = money.HundredNumber;
				fifty.Count = money.FiftyNumber;
				ten.Count = money.TenNumber;
				five.Count = money.FiveNumber;
				one.Count = money.OneNumber;
				note.Value = money.NoteMoney;
				remarkTextBox.Text = money.Remark;
				notMoneyOnlyRadio.Checked = true;
			}
		}

		/// <summary>
		/// 金額情報を取得
		/// </summary>
		/// <returns></returns>
		public Money GetMoney()
		{
			Money money = new Money();

			// 合計を取得
			money.Total = GetTotal();

			// 合計のみの場合
			if (moneyOnlyRadio.Checked)
			{
				// In total-only mode every breakdown field is zeroed and the memo blanked, so the
				// result carries no leftover counts from the hidden inputs.
				money.TenThousandNumber = 0;
				money.FiveThousandNumber = 0;
				money.TwoThousandNumber = 0;
				money.ThousandNumber = 0;
				money.FiveHundredNumber = 0;
				money.HundredNumber = 0;
				money.FiftyNumber = 0;
				money.TenNumber = 0;
				money.FiveNumber = 0;
				money.OneNumber = 0;
				money.NoteMoney = 0;
				money.Remark = "";
				money.InputMoneyKind = Cloud.SalonFactory.Common.Types.InputMoneyKind.MoneyOnly;
			}
			// 通常の場合
			else
			{
				money.TenThousandNumber = tenThousand.Count;
				money.FiveThousandNumber = fiveThousand.Count;
				money.TwoThousandNumber = twoThousand.Count;
				money.ThousandNumber = thousand.Count;
				money.FiveHundredNumber = fiveHundred.Count;
				money.HundredNumber = hundred.Count;
				money.FiftyNumber = fifty.Count;
				money.TenNumber = ten.Count;
				money.FiveNumber = five.Count;
				money.OneNumber = one.Count;
				money.NoteMoney = note.Value;
				money.Remark = remarkTextBox.Text;
				// None marks the per-denomination mode, the counterpart of MoneyOnly that SetMoney
				// checks through IsMoneyOnly.
				money.InputMoneyKind = Cloud.SalonFactory.Common.Types.InputMoneyKind.None;
			}

			return money;
		}

		/// <summary>
		/// 合計を取得する
		/// </summary>
		/// <returns></returns>
		public decimal GetTotal()
		{
			// 合計のみ
			if (moneyOnlyRadio.Checked)
			{
				return moneyOnlyNumeric.Value;
			}
			// 通常
			else
			{
				// Adds each denomination control's Price to the other-amount, which is added
				// directly because that input holds an amount rather than a count.
				return
					tenThousand.Price +
					fiveThousand.Price +
					twoThousand.Price +
					thousand.Price +
					fiveHundred.Price +
					hundred.Price +
					fifty.Price +
					ten.Price +
					five.Price +
					one.Price +
					note.Value;
			}
		}

		/// <summary>
		/// 金種の枚数が変更されたときに呼び出される
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void money_ValueChanged(object sender, EventArgs e)
		{
			// TotalChanged is raised before ValueChanged, so total listeners run first.
			if (TotalChanged != null) TotalChanged(this, EventArgs.Empty);
			if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// その他金額が変更されたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void noteMoneyNumeric_ValueChanged(object sender, EventArgs e)
		{
			if (TotalChanged != null) TotalChanged(this, EventArgs.Empty);
			if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// メモが変更されたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void remarkTextBox_TextChanged(object sender, EventArgs e)
		{
			// The memo does not feed into the total, so only ValueChanged is raised.
			if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// 入力方法ラジオボタンが変更された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void kindRadio_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radio = sender as RadioButton;
			// A switch raises CheckedChanged on both radios, one of them being unchecked.
			// Returning for the unchecked one makes the enabling and ValueChanged run once per
			// switch.
			if (!radio.Checked) return;

			// パネルの有効状態
			moneyKindPanel.Enabled = notMoneyOnlyRadio.Checked;
			moneyOnlyNumeric.Enabled = moneyOnlyRadio.Checked;

			if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// 合計金額が変更されたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void moneyOnlyNumeric_ValueChanged(object sender, EventArgs e)
		{
			if (TotalChanged != null) TotalChanged(this, EventArgs.Empty);
			if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// コントロールの入力キャプション付き部分の表示状態を切替える
		/// </summary>
		/// <param name="visible"></param>
		public void SetNumericsVisible(bool visible)
		{
			// Toggles the numeric part of each denomination control. The other-amount input and
			// the memo are left unchanged.
			tenThousand.NumericVisible = visible;
			tenThousand.NumericVisible = visible;
			fiveThousand.NumericVisible = visible;
			twoThousand.NumericVisible = visible;
			thousand.NumericVisible = visible;
			fiveHundred.NumericVisible = visible;
			hundred.NumericVisible = visible;
			fifty.NumericVisible = visible;
			ten.NumericVisible = visible;
			five.NumericVisible = visible;
			one.NumericVisible = visible;
		}
	}
}
