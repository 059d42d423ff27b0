using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 色の種類で前景色・背景色を決めるラベルです。
	/// </summary>
	public class ColorLabel : Label
	{
		/// <summary>
		/// 前景色の種類です。
		/// </summary>
		public enum ForeColorTypes
		{
			/// <summary>
			/// Many names share one colour, as GetForeColor shows. Default, Normal, Label, Enabled,
			/// Inherit, None, Window-less and Object all fall to FORE_COLOR, except Window, which
			/// has its own case.
			/// </summary>
			Default, Normal, Label, Enabled, Inherit, None, Window, Object,
			Red, Error, Warning, Caution, Important, Necessary, Maroon,
			Explanatory, Hyper, DarkBrown,
			Custom, CustomColor, FromProperty
		}

		/// <summary>
		/// 背景色の種類です。
		/// </summary>
		public enum BackColorTypes
		{
			/// <summary>
			/// Nomal is a separate member from Normal. Both fall to the default case in
			/// GetBackColor and give Transparent, as do Default, None, Empty and Transparent.
			/// Parent is treated specially in ApplyColors.
			/// </summary>
			Default, Normal, Nomal, None, Empty, Transparent, Parent,
			Window, White, Control, FormBackColor, BackGround, Frame, Page, CommonColor,
			Gray, BlueGray, Read,
			Custom, CustomColor, FromProperty
		}

		private ForeColorTypes foreColorType = ForeColorTypes.Default;
		private BackColorTypes backColorType = BackColorTypes.Default;
		private Color foreColorProperty = SystemColors.ControlText;
		private Color backColorProperty = SystemColors.Window;

		/// <summary>
		/// ColorLabelクラスの新しいインスタンスを初期化します。
		/// </summary>
		public ColorLabel()
		{
			// The default back type resolves to Color.Transparent, and a control accepts a
			// transparent BackColor only with this style.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// Apply the colours now so the default types take effect before any property is set.
			this.ApplyColors();
		}

		/// <summary>
		/// 前景色の種類を取得、設定します。
		/// </summary>
		[Category("表示")]
		[DefaultValue(typeof(ForeColorTypes), "Default")]
		public ForeColorTypes ForeColorType
		{
			get { return this.foreColorType; }
			set { this.foreColorType = value; this.ApplyColors(); }
		}

		/// <summary>
		/// 背景色の種類を取得、設定します。
		/// </summary>
		[Category("表示")]
		[DefaultValue(typeof(BackColorTypes), "Default")]
		public BackColorTypes BackColorType
		{
			get { return this.backColorType; }
			set { this.backColorType = value; this.ApplyColors(); }
		}

		/// <summary>
		/// 前景色の種類が Custom のときの前景色を取得、設定します。
		/// </summary>
		[Category("表示")]
		public Color ForeColorProperty
		{
			get { return this.foreColorProperty; }
			set { this.foreColorProperty = value; this.ApplyColors(); }
		}

		/// <summary>
		/// 背景色の種類が Custom のときの背景色を取得、設定します。
		/// </summary>
		[Category("表示")]
		public Color BackColorProperty
		{
			get { return this.backColorProperty; }
			set { this.backColorProperty = value; this.ApplyColors(); }
		}

		/// <summary>
		/// 前景色の種類に当たる色を返します。
		/// </summary>
		public static Color GetForeColor(ForeColorTypes type, Color custom)
		{
			// Custom, CustomColor and FromProperty return the colour passed in. Every unlisted
			// type gets the common FORE_COLOR.
			switch (type)
			{
				case ForeColorTypes.Red:
				case ForeColorTypes.Error:
				case ForeColorTypes.Important:
				case ForeColorTypes.Necessary:		return SalonFactoryCommon.FORE_COLOR_RED;
				case ForeColorTypes.Warning:
				case ForeColorTypes.Caution:		return SalonFactoryCommon.FORE_COLOR_ORANGE;
				case ForeColorTypes.Maroon:			return Color.Maroon;
				case ForeColorTypes.Explanatory:	return SalonFactoryCommon.FORE_COLOR_GRAY;
				case ForeColorTypes.Hyper:			return SalonFactoryCommon.FORE_COLOR_BLUE;
				case ForeColorTypes.DarkBrown:		return SalonFactoryCommon.FORE_COLOR_BROWN;
				case ForeColorTypes.Window:			return SystemColors.WindowText;
				case ForeColorTypes.Custom:
				case ForeColorTypes.CustomColor:
				case ForeColorTypes.FromProperty:	return custom;
				default:							return SalonFactoryCommon.FORE_COLOR;
			}
		}

		/// <summary>
		/// 背景色の種類に当たる色を返します。
		/// </summary>
		public static Color GetBackColor(BackColorTypes type, Color custom)
		{
			switch (type)
			{
				case BackColorTypes.Window:			return SystemColors.Window;
				case BackColorTypes.White:			return Color.White;
				case BackColorTypes.Control:		return SystemColors.Control;
				case BackColorTypes.CommonColor:
				case BackColorTypes.FormBackColor:
				case BackColorTypes.BackGround:
				case BackColorTypes.Frame:
				case BackColorTypes.Page:			return SalonFactoryCommon.BACK_COLOR_SKIN;
				case BackColorTypes.Gray:
				case BackColorTypes.Read:			return SalonFactoryCommon.BACK_COLOR_GRAY;
				case BackColorTypes.BlueGray:		return SalonFactoryCommon.BACK_COLOR_BLUE;
				case BackColorTypes.Custom:
				case BackColorTypes.CustomColor:
				case BackColorTypes.FromProperty:	return custom;
				// Default, Parent and every other unlisted type become transparent.
				default:							return Color.Transparent;
			}
		}

		/// <summary>
		/// 色の種類から前景色・背景色を設定します。
		/// </summary>
		private void ApplyColors()
		{
			base.ForeColor = GetForeColor(this.foreColorType, this.foreColorProperty);
			// Parent copies the parent's colour only at the moment of applying. A later change to
			// the parent's BackColor is not followed until a property is set or the parent
			// changes. With no parent, it goes through GetBackColor and becomes transparent.
			if (this.backColorType == BackColorTypes.Parent && this.Parent != null)
				base.BackColor = this.Parent.BackColor;
			else
				base.BackColor = GetBackColor(this.backColorType, this.backColorProperty);
		}

		/// <summary>
		/// 親が変わったときに背景色を合わせ直します。
		/// </summary>
		protected override void OnParentChanged(System.EventArgs e)
		{
			base.OnParentChanged(e);
			// Re-apply so the Parent back type picks up the new parent's colour.
			this.ApplyColors();
		}
	}

	/// <summary>
	/// 必須項目を示すラベルです（赤文字）。
	/// </summary>
	public class NecessaryLabel : ColorLabel
	{
		/// <summary>
		/// NecessaryLabelクラスの新しいインスタンスを初期化します。
		/// </summary>
		public NecessaryLabel()
		{
			this.AutoSize = true;
			this.Text = "※";
			this.ForeColorType = ForeColorTypes.Necessary;
		}
	}

	/// <summary>
	/// 折り返して表示するラベルです。
	/// </summary>
	public class WordWrapLabel : ColorLabel
	{
		private bool wordWrap = true;

		/// <summary>
		/// 幅に合わせて折り返すかを取得、設定します。
		/// 折り返すときは幅を保ち、高さを文字列に合わせます。
		/// </summary>
		[Category("表示")]
		[DefaultValue(true)]
		public bool WordWrap
		{
			get { return this.wordWrap; }
			set { this.wordWrap = value; this.PerformLayout(); }
		}

		/// <summary>
		/// 折り返したときの高さを文字列に合わせます。
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// AutoSize labels size themselves, and with no width there is nothing to wrap against.
			if (!this.wordWrap || this.AutoSize || this.Width <= 0) return;
			using (Graphics g = this.CreateGraphics())
			{
				// Measure within the width less the horizontal padding, then round the height up
				// and add the vertical padding. For example, 31.2 with padding 2 above and 2 below
				// gives 36.
				SizeF size = g.MeasureString(this.Text, this.Font, this.Width - this.Padding.Horizontal);
				int height = (int)System.Math.Ceiling(size.Height) + this.Padding.Vertical;
				// Setting Height raises layout again. Comparing first stops the second pass from
				// setting it once more.
				if (height != this.Height) this.Height = height;
			}
		}

		/// <summary>
		/// テキストが変わったら高さを合わせ直します。
		/// </summary>
		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			// New text can change the number of wrapped lines.
			this.PerformLayout();
		}
	}

	/// <summary>
	/// 子コントロールの部品として使うラベルです。
	/// </summary>
	public class LabelEx : Label
	{
		/// <summary>
		/// LabelExクラスの新しいインスタンスを初期化します。
		/// </summary>
		public LabelEx()
		{
			this.ForeColor = SalonFactoryCommon.FORE_COLOR;
			this.BackColor = Color.Transparent;
		}
	}
}
