/*
 * Holds the address-label print settings in a nested _Label class: recipient options, fonts, page
 * margins, the label grid and size, inner padding and a postcode prefix. All settings are stored
 * as XML through XmlUtil. Create loads the file at a given path. If the load returns null, Create
 * writes a default-valued config to that path and returns it. Load and Save catch every exception,
 * log it, and signal failure by returning null or false instead of throwing.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;
using log4net;
using Cloud.SalonFactory.Client.Sys;
using Cloud.Commons.Xml;

namespace Cloud.SalonFactory.Client.Sys
{
	/// <summary>
	/// 印刷ラベル設定クラス
	/// </summary>
	public sealed class LabelConfig
	{
		#region _Label Class

		/// <summary>
		/// Each setting is a private field exposed as a public property marked XmlElement, so every
		/// one is written as a child element of the label.
		/// </summary>
		public class _Label
		{
			/// <summary>
			/// Sets every field, so a new LabelConfig describes a complete sheet: 2 columns by 10
			/// rows of 89 by 48 labels, with the margins and spacing given here.
			/// </summary>
			public _Label()
			{
				printMemberCode = true;
				honorific = "様";
				font = "ＭＳ Ｐ明朝";
				toAddressFontSize = 10;
				toNameFontSize = 10;
				memberCodeFontSize = 10;
				topMargin = 2.5f;
				leftMargin = 10;
				bottomMargin = 20;
				rightMargin = 32;
				columnCount = 2;
				horizonSpace = 2;
				rowCount = 10;
				verticalSpace = 0;
				labelWidth = 89;
				labelHeight = 48;
				topPadding = 4;
				leftPadding = 6;
				postCodeHeader = "〒";
			}

			#region 宛先設定

			private bool printMemberCode;
			[XmlElement]
			public bool PrintMemberCode
			{
				get { return this.printMemberCode; }
				set { this.printMemberCode = value; }
			}
			private string honorific;
			[XmlElement]
			public string Honorific
			{
				get { return this.honorific; }
				set { this.honorific = value; }
			}

			#endregion

			#region 印字設定

			private string font;
			[XmlElement]
			public string Font
			{
				get { return this.font; }
				set { this.font = value; }
			}
			private float toAddressFontSize;
			[XmlElement]
			public float ToAddressFontSize
			{
				get { return this.toAddressFontSize; }
				set { this.toAddressFontSize = value; }
			}
			private float toNameFontSize;
			[XmlElement]
			public float ToNameFontSize
			{
				get { return this.toNameFontSize; }
				set { this.toNameFontSize = value; }
			}
			private float memberCodeFontSize;
			[XmlElement]
			public float MemberCodeFontSize
			{
				get { return this.memberCodeFontSize; }
				set { this.memberCodeFontSize = value; }
			}

			#endregion

			#region 余白設定

			private float topMargin;
			[XmlElement]
			public float TopMargin
			{
				get { return this.topMargin; }
				set { this.topMargin = value; }
			}
			private float leftMargin;
			[XmlElement]
			public float LeftMargin
			{
				get { return this.leftMargin; }
				set { this.leftMargin = value; }
			}
			private float bottomMargin;
			[XmlElement]
			public float BottomMargin
			{
				get { return this.bottomMargin; }
				set { this.bottomMargin = value; }
			}
			private float rightMargin;
			[XmlElement]
			public float RightMargin
			{
				get { return this.rightMargin; }
				set { this.rightMargin = value; }
			}

			#endregion

			#region ラベル

			private int columnCount;
			[XmlElement]
			public Int32 ColumnCount
			{
				get { return this.columnCount; }
				set { this.columnCount = value; }
			}
			private float horizonSpace;
			[XmlElement]
			public float HorizonSpace
			{
				get { return this.horizonSpace; }
				set { this.horizonSpace = value; }
			}
			private int rowCount;
			[XmlElement]
			public Int32 RowCount
			{
				get { return this.rowCount; }
				set { this.rowCount = value; }
			}
			private float verticalSpace;
			[XmlElement]
			public float VerticalSpace
			{
				get { return this.verticalSpace; }
				set { this.verticalSpace = value; }
			}
			private float labelWidth;
			[XmlElement]
			public float LabelWidth
			{
				get { return this.labelWidth; }
				set { this.labelWidth = value; }
			}
			private float labelHeight;
			[XmlElement]
			public float LabelHeight
			{
				get { return this.labelHeight; }
				set { this.labelHeight = value; }
			}

			#endregion

			#region タグ内余白

			private float topPadding;
			[XmlElement]
			public float TopPadding
			{
				get { return this.topPadding; }
				set { this.topPadding = value; }
			}
			private float leftPadding;
			[XmlElement]
			public float LeftPadding
			{
				get { return this.leftPadding; }
				set { this.leftPadding = value; }
			}
			#endregion

			#region 追加設定

			private string postCodeHeader;
			[XmlElement]
			public string PostCodeHeader
			{
				get { return this.postCodeHeader; }
				set { this.postCodeHeader = value; }
			}

			#endregion

			/// <summary>
			/// Writes each of the nineteen settings onto the given label and returns that same
			/// label, which lets Clone copy into a new instance in one expression. All fields are
			/// bools, numbers or strings, so the result shares no mutable state with this label.
			/// </summary>
			public _Label Copy(_Label label)
			{
				label.PrintMemberCode = this.printMemberCode;
				label.Honorific = this.honorific;
				label.Font = this.font;
				label.ToAddressFontSize = this.toAddressFontSize;
				label.ToNameFontSize = this.toNameFontSize;
				label.MemberCodeFontSize = this.memberCodeFontSize;
				label.TopMargin = this.topMargin;
				label.LeftMargin = this.leftMargin;
				label.BottomMargin = this.bottomMargin;
				label.RightMargin = this.rightMargin;
				label.ColumnCount = this.columnCount;
				label.HorizonSpace = this.horizonSpace;
				label.RowCount = this.rowCount;
				label.VerticalSpace = this.verticalSpace;
				label.LabelWidth = this.labelWidth;
				label.LabelHeight = this.labelHeight;
				label.TopPadding = this.topPadding;
				label.LeftPadding = this.leftPadding;
				label.PostCodeHeader = this.postCodeHeader;
				return label;
			}

			public _Label Clone()
			{
				return this.Copy(new _Label());
			}

			/// <summary>
			/// Labels per sheet is columns times rows; with the defaults this is 2 × 10 = 20, and a
			/// zero in either count gives 0.
			/// </summary>
			public int GetLabelCount()
			{
				return columnCount * rowCount;
			}
		}

		#endregion

		public const string FILE_NAME = "label.config";

		private _Label label = new _Label();
		public _Label Label
		{
			get { return this.label; }
			set { this.label = value; }
		}

		/// <summary>
		/// One logger for the class, named after its declaring type; Load and Save report their
		/// caught exceptions through it.
		/// </summary>
		private static readonly ILog logger
									= LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public static LabelConfig Create(string file)
		{
			// A null result covers both a thrown exception and file content that is not a
			// LabelConfig. In either case the defaults are saved over that path, and they are
			// returned even if Save reports false.
			LabelConfig c = Load(file);
			if (c == null)
			{
				c = new LabelConfig();
				Save(file, c);
			}
			return c;
		}

		public static LabelConfig Load(string file)
		{
			try
			{
				// The as cast turns a result of any other type into null instead of throwing.
				return XmlUtil.Load(file, typeof(LabelConfig)) as LabelConfig;
			}
			catch (Exception ex)
			{
				logger.Error("Load", ex);
				return null;
			}
		}

		public static bool Save(string file, LabelConfig config)
		{
			try
			{
				XmlUtil.Save(file, typeof(LabelConfig), config);
				// True is returned only when XmlUtil.Save completes without an exception.
				return true;
			}
			catch (Exception ex)
			{
				logger.Error("Save", ex);
				return false;
			}
		}
	}
}
