/*
 * A vertical list of string items drawn as stacked rows, with the selected row highlighted by a
 * gradient. A click picks the row under the mouse and redraws. Draw first resizes the control to
 * fit every row before the base drawing, and _Draw paints the rows. It starts with a single item
 * and no selection (-1).
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Common.Sys;
using System.ComponentModel;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// Selecterコントロール
	/// </summary>
	public sealed class Selecter : AbstractImageDrawBase
	{
		/// <summary>リストアイテム</summary>
		private IList<string> items;
		/// <summary>選択番号</summary>
		private int selectIndex;

		/// <summary>アイテムの高さ</summary>
		private int itemHeight;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Selecter()
		{
			itemHeight = 20;
			items = new List<string>();
			items.Add("選択");
			selectIndex = -1;
		}

		/// <summary>
		/// リストアイテムを取得します
		/// </summary>
		[Browsable(false)]
		public IList<string> Items
		{
			get { return items; }
		}

		/// <summary>
		/// アイテムの番号を取得、設定します
		/// </summary>
		[Browsable(false)]
		public int SelectIndex
		{
			get { return selectIndex; }
			set
			{
				selectIndex = value;
				if (!initialize)
				{
					Draw();
				}
			}
		}

		/// <summary>
		/// 現在選択しているアイテムのテキストを取得します
		/// </summary>
		[Browsable(false)]
		public string SelectedValue
		{
			get
			{
				if (selectIndex == -1)
				{
					return "";
				}
				return items[selectIndex];
			}
		}

		public int ItemHeight
		{
			get { return itemHeight; }
			set { itemHeight = value; }
		}

		protected override void OnClick(System.EventArgs e)
		{
			//クリックされた座標から選択インデックスを割り出し
			selectIndex = PointToClient(MousePosition).Y / itemHeight;
			if (selectIndex >= items.Count)
			{
				selectIndex = items.Count - 1;
			}
			Draw();
			base.OnClick(e);
		}

		[Browsable(false)]
		[ReadOnly(true)]
		public new string Text
		{
			get { return base.Text; }
		}

		/// <summary>
		/// リストを描画したイメージを作成します
		/// </summary>
		/// <param name="g">イメージを取得するグラフィック情報</param>
		protected override void _Draw(Graphics g)
		{
			g.Clear(Color.White);
			for (int i = 0; i < items.Count; i++)
			{
				Rectangle r = new Rectangle(0, i * itemHeight, base.Width - 1, itemHeight);
				if (i == selectIndex)
				{
					GraphicsUtil.DrawVerticalGradientRectangle(g, r, SalonFactoryCommon.BACK_COLOR_RED, Color.White);
				}
				g.DrawString(items[i], Font, new SolidBrush(SalonFactoryCommon.FORE_COLOR), r, GraphicsUtil.CenterStringFormat);
				g.DrawRectangle(Pens.Gray, r);
			}
		}

        public override void Draw()
        {
            // The extra pixel leaves room for the bottom border of the last row, which
            // DrawRectangle draws at y + itemHeight.
            Height = (itemHeight * items.Count) + 1;
            base.Draw();
        }
	}
}
