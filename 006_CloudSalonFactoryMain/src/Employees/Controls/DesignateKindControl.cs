/*
 * A check box for whether an employee can be designated in reservations: checked maps to Designate
 * and unchecked to NoDesignate. The text is fixed, and Size and AutoSize are hidden behind
 * read-only members, so the size follows only from automatic sizing of that text.
 */
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Employees.Controls
{
	/// <summary>
	/// 指名可否指定区分コントロールです。
	/// </summary>
	public sealed class DesignateKindControl : CheckBox
	{
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		public DesignateKindControl()
		{
			// Set through base because the new AutoSize property declared below has no setter.
			base.AutoSize = true;
		}

		/// <summary>
		/// サイズを取得または設定します。
		/// </summary>
		[System.ComponentModel.ReadOnly(true)]
		public new Size Size
		{
			get {return base.Size;}
			// Assignments are ignored, so designer or caller sizes never take effect and the size
			// stays under AutoSize.
			set{}
		}

		/// <summary>
		/// <para>選択されている指名可否指定区分を返します。</para>
		/// </summary>
		/// <returns>選択されている指名可否指定区分</returns>
		public DesignateKind GetKind()
		{
			if (this.Checked)
				return DesignateKind.Designate;
			else
				return DesignateKind.NoDesignate;
		}

		/// <summary>
		/// <para>指名可否指定区分を指定します。</para>
		/// </summary>
		/// <param name="designateKind">指名可否指定区分</param>
		public void SetKind(DesignateKind designateKind)
		{
			this.Checked = designateKind.IsDesignate();
		}

		/// <summary>
		/// テキストを取得します。
		/// </summary>
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.Browsable(false)]
		public override string Text
		{
            get { return "予約で指名可能にする"; }
		}

		/// <summary>
		/// サイズを自動調整するかを取得します。
		/// </summary>
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.Browsable(false)]
		public new bool AutoSize
		{
			get {return base.AutoSize;}
		}
	}
}
